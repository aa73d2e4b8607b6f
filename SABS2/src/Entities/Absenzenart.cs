/*
 * Lists the kinds of absence. Members take the implicit values 0 to 14 in declaration order, so
 * inserting or reordering members changes the number behind each name.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SABS2.Entities
{
    public enum Absenzenart
    {
        fehlt, //0
        entschuldigt,//1
        beurlaubt,//2
        befreit,//3
        SE,//4
        Attest,//5
        KS,//6
        Info,//7
        Sonstiges,//8
        San_Zimmer,//9
        Attest_nicht_beigebracht,//10
        Info_ohne_Attest,//11
        Anruf_getätigt_alles_OK,//12
        haeuslich,//13
        berufschulenentschuldigt//14
    };
}

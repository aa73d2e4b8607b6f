using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace SABS2.Entities
{
    /// <summary>
    /// Values are stored as integers; the order must stay fixed, so append new types at the end.
    /// </summary>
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
        unentschuldigt,//8
        Sonstiges,//9
        San_Zimmer,//10
        Attest_nicht_beigebracht,//11
        Info_ohne_Attest,//12
        Anruf_getätigt_alles_OK,//13
        haeuslich,//14
        berufschulenentschuldigt//15
    };
}

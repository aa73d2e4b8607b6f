/*
 * Declares a class with no members.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.ComponentModel.DataAnnotations;

namespace SABS2_Entities
{
    public class Class1
    {
    }

}

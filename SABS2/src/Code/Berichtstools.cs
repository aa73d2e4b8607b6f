/*
 * Empty class with only a parameterless constructor; it holds no state.
 */
using SABS2.Entities;

namespace SABS2.Code
{
   class Berichtstools
    {
        public Berichtstools()
        {

        }

    }
}

/*
 * Empty class whose constructor does nothing and which holds no state.
 */
namespace SABS2.Code
{
   class SABS1_Import
    {
        public SABS1_Import()
        {

        }

    }
}

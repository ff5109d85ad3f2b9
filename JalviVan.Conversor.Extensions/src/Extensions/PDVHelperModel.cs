/*
 * Empty abstract base class that only derived classes can construct.
 */
namespace JalviVan.Conversor.Extensions
{
    public abstract class PDVHelperModel
    {
        protected PDVHelperModel()
        {
        }
    }
}

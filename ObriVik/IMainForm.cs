/*
 * Lets other code close the application or switch its mode by a name string.
 */
namespace ObriVik
{
    public interface IMainForm
    {
        void CloseApplication();

        void SetApplicationMode(string strApplicationMode);
    }
}

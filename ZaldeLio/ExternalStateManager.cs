/*
 * Passes a state, its qualifier, two numbers and two strings to BWCServiceController.SetState and
 * returns its result.
 */
namespace ZaldeLio
{
    internal class ExternalStateManager : IExternalStateManager
    {
        public bool SetState(int iState, int iQualifier, int iInformation1, int iInformatinon2, string strInformation1, string strInformation2)
        {
            return BWCServiceController.SetState(iState, iQualifier, iInformation1, iInformatinon2, strInformation1, strInformation2, true);
        }
    }
}

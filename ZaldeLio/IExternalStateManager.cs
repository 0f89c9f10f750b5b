/*
 * Sends one state with a qualifier, two ints and two optional strings that default to null.
 */
namespace ZaldeLio
{
public interface IExternalStateManager
{
	bool SetState(int iState, int iQualifier, int iInformation1, int iInformatinon2, string strInformation1 = null, string strInformation2 = null);
}
}

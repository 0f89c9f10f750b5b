/*
 * Caches objects of type T by string key; lookup creates missing entries unless told otherwise.
 */
namespace ObriVik
{
    internal interface IApplicationBWCObjectCache<T>
    {
        T GetApplicationBWC(string strKey, bool bCreateIfNotFound = true);

        void FreeApplicationBWC(string strKey);

        void Clear();
    }
}

/*
 * Exposes a fixed pair of strings; each read builds a new array.
 */
namespace DevExpress.UserSkins
{
    public class PrivaNix
    {
        public PrivaNix() {}
        public string[] SkinInfo1
        {
            get	{ return new string[] { "PrivaNix", "privanix." }; }
        }
    }
}

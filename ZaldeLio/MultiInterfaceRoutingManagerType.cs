/*
 * Two routing manager types; the extra names are aliases sharing their values.
 */
namespace ZaldeLio
{
    public enum MultiInterfaceRoutingManagerType 
    { 
        Type1,
        Type2,
        MULTIINTERFACEROUTINGMANAGERTYPE_TYPE1 = Type1, MULTIINTERFACEROUTINGMANAGERTYPE_TYPE2 = Type2, MULTIINTERFACEROUTINGTYPE_static = Type1
    }
}

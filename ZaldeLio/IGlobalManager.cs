/*
 * Exposes one global read-write flag, RivetOnly.
 */
namespace ZaldeLio
{
public interface IGlobalManager
{
	bool RivetOnly
	{
		get;
		set;
	}
}
}

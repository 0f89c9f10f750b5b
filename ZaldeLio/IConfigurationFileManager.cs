/*
 * Reads and writes the current profile name and requests data file downloads.
 */
namespace ZaldeLio
{
public interface IConfigurationFileManager
{
	bool GetCurrentProfile(out string strProfile);
	bool SetCurrentProfile(string strProfile);
	bool DownloadDataFiles();
}
}

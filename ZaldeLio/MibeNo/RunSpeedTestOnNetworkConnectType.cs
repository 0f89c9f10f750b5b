/*
 * Chooses which speed tests run on network connect: 0 never, 1 download, 2 upload, 3 download and
 * upload.
 */
using System.Runtime.InteropServices;

namespace MibeNo
{
[TypeIdentifier("A347736C-22E1-4E25-ADBC-76349A368F74", "MibeNo.RunSpeedTestOnNetworkConnectType")]
public enum RunSpeedTestOnNetworkConnectType
{
	RUNSPEEDTESTONNETWORKCONNECTTYPE_NEVER,
	RUNSPEEDTESTONNETWORKCONNECTTYPE_DOWNLOAD,
	RUNSPEEDTESTONNETWORKCONNECTTYPE_UPLOAD,
	RUNSPEEDTESTONNETWORKCONNECTTYPE_DOWNLOAD_UPLOAD
}
}

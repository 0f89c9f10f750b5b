using System;
using System.Linq;
using System.Text;
using Windows.Data.Json;
using System.IO;

namespace DorroVan
{
    class KillerRouterJsonHelper
    {
        string _strURL;
        string _strSessionID = "00000000000000000000000000000000";
        JSONHelper _jsonHelper;
        const string _speedUnits = "bit";

        public string SessionID {get{return _strSessionID;}}

        public KillerRouterJsonHelper( string strIPAddress)
        {
            if (strIPAddress != null)
            {
                _strURL = "http://" + strIPAddress + "/ubus";
                if (_strURL != null)
                {
                    _jsonHelper = new JSONHelper(_strURL);
                }
            }
            else
            {
                throw new ArgumentNullException();
            }
        }

        public bool IsKillerCapable()
        {
            bool bIsKillerEnabled;
            long iUploadSpeed, iDownloadSpeed;

            return GetValues(out bIsKillerEnabled, out iUploadSpeed, out iDownloadSpeed);
        }

        static string EscapeJsonString(string strValue)
        {
            if (strValue == null)
            {
                return "";
            }

            StringBuilder sbEscaped = new StringBuilder();
            foreach (char c in strValue)
            {
                if (c == '"' || c == '\\')
                {
                    sbEscaped.Append('\\').Append(c);
                }
                else if (c < ' ')
                {
                    sbEscaped.Append("\\u").Append(((int)c).ToString("x4"));
                }
                else
                {
                    sbEscaped.Append(c);
                }
            }
            return sbEscaped.ToString();
        }

        public bool Logon( string strUserName, string strPassword)
        {
            bool bRet = false;

            if (_jsonHelper != null)
            {
                string strResult = _jsonHelper.CallRAW("{ \"jsonrpc\": \"2.0\", \"id\": 1, \"method\": \"call\", \"params\": [ \"00000000000000000000000000000000\", \"session\", \"login\", { \"username\": \"" + EscapeJsonString(strUserName) + "\", \"password\": \"" + EscapeJsonString(strPassword)  + "\"  } ] }");

                JsonValue jsonResult;
                if (strResult != "" && JsonValue.TryParse(strResult, out jsonResult))
                {
                    JsonObject jsonMain = jsonResult.GetObject();
                    if (jsonMain != null)
                    {
                        if (jsonMain.ContainsKey("result"))
                        {
                            JsonArray jsonResult2 = jsonMain.GetNamedArray("result");
                            if (jsonResult2 != null)
                            {
                                if (jsonResult2.Count > 0 && jsonResult2[0].GetNumber() == 0)
                                {
                                    if (jsonResult2.Count >= 2)
                                    {
                                        JsonObject jsonObj = jsonResult2[1].GetObject();
                                        if (jsonObj != null)
                                        {
                                            _strSessionID = jsonObj.GetNamedString("ubus_rpc_session");
                                            bRet = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return bRet;
        }

        public bool Logout()
        {
            bool bRet = false;

            if (_jsonHelper != null)
            {
                if (_strSessionID != "")
                {
                    string strResult = _jsonHelper.CallRAW("{ \"jsonrpc\": \"2.0\", \"id\": 1, \"method\": \"call\", \"params\": [ \"" + _strSessionID + "\", \"session\", \"destroy\", { }] }");
                    bRet = IsJSonResultSuccess(strResult);

                    if (bRet)
                    {
                        _strSessionID = "";
                    }
                }
            }
            return bRet;
        }

        long RemoveSpeedUnitsFromNumber(string strNumber)
        {
            long lNumber = 0;
            int iLength = 0;
            if ( strNumber != null)
            {
                if (strNumber.Contains(_speedUnits))
                {
                    iLength = strNumber.Length - _speedUnits.Length;
                }
                else
                {
                    iLength = strNumber.Length;
                }

                strNumber = strNumber.Substring(0, iLength);

                Int64.TryParse(strNumber, out lNumber);
            }
            return lNumber;
        }

        bool IsJSonResultSuccess(string strResult)
        {
            bool bRet = false;

            JsonValue jsonResult;
            if (strResult != null && strResult != "" && JsonValue.TryParse(strResult, out jsonResult))
            {
                JsonObject jsonMain = jsonResult.GetObject();
                if (jsonMain != null)
                {
                    if (jsonMain.ContainsKey("result"))
                    {
                        JsonArray jsonResult2 = jsonMain.GetNamedArray("result");
                        if (jsonResult2 != null)
                        {
                            if (jsonResult2.Count > 0 && jsonResult2[0].GetNumber() == 0)
                            {
                                bRet = true;
                            }
                        }
                    }
                }
            }
            return bRet;
        }

        public bool GetValues(out bool bKillerEnabled, out long lUploadSpeed, out long lDownloadSpeed)
        {
            bool bRet = false;
            bKillerEnabled = false;
            lUploadSpeed = 0;
            lDownloadSpeed = 0;

            if (_jsonHelper != null)
            {
                if (_strSessionID != "")
                {
                    string strResult = _jsonHelper.CallRAW("{ \"jsonrpc\": \"2.0\", \"id\": 1, \"method\": \"call\", \"params\": [ \"" + _strSessionID + "\", \"uci\", \"get\", { \"config\": \"krouter\" } ] }");
                    if (strResult != "")
                    {
                        JsonValue jsonResult;
                        bRet = JsonValue.TryParse(strResult, out jsonResult);
                        if (bRet == true)
                        {
                            bRet = false;

                            JsonObject jsonMain = jsonResult.GetObject();
                            if (jsonMain != null)
                            {
                                if (jsonMain.ContainsKey("result"))
                                {
                                    JsonArray jsonResultMain = jsonMain.GetNamedArray("result");
                                    if (jsonResultMain != null)
                                    {
                                        if (jsonResultMain.Count > 0 && jsonResultMain[0].GetNumber() == 0)
                                        {
                                            if (jsonResultMain.Count >= 2)
                                            {
                                                JsonObject jsonObj = jsonResultMain[1].GetObject();
                                                if (jsonObj != null)
                                                {
                                                    JsonObject jsonValues = jsonObj.GetNamedObject("values");
                                                    if (jsonValues != null)
                                                    {
                                                        JsonObject jsonKrouter = jsonValues.GetNamedObject("krouter");
                                                        if (jsonKrouter != null)
                                                        {
                                                            string strEnabled = jsonKrouter.GetNamedString("enabled");
                                                            if (strEnabled != null)
                                                            {
                                                                if (strEnabled != "" && strEnabled == "1")
                                                                {
                                                                    bKillerEnabled = true;
                                                                }
                                                            }

                                                            string strUpload = jsonKrouter.GetNamedString("upload");
                                                            if (strUpload != null && strUpload != "")
                                                            {
                                                                lUploadSpeed = RemoveSpeedUnitsFromNumber(strUpload);
                                                            }

                                                            string strDownload = jsonKrouter.GetNamedString("download");
                                                            if (strDownload != null && strDownload != "")
                                                            {
                                                                lDownloadSpeed = RemoveSpeedUnitsFromNumber(strDownload);
                                                            }
                                                        }

                                                        bRet = true;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return bRet;
        }

        public bool SetValues(bool bKillerEnabled, long lUploadSpeed, long lDownloadSpeed)
        {
            bool bRet = false;
            string strEnabled = (bKillerEnabled == true) ? 1.ToString() : 0.ToString();

            if (_jsonHelper != null)
            {
                if (_strSessionID != "")
                {
                    string strResult = _jsonHelper.CallRAW("{ \"jsonrpc\": \"2.0\", \"id\": 1, \"method\": \"call\", \"params\": [ \"" + _strSessionID + "\", \"uci\", \"set\", { \"config\": \"krouter\", \"type\": \"krouter\", \"values\": { \"enabled\": " + strEnabled + ", \"upload\": \"" + lUploadSpeed.ToString() + "bit\", \"download\": \"" + lDownloadSpeed.ToString() + "bit\" } } ] }");
                    bRet = IsJSonResultSuccess(strResult);
                }
            }
            return bRet;
        }

        public bool Commit()
        {
            bool bRet = false;

            if (_jsonHelper != null)
            {
                if (_strSessionID != "")
                {
                    string strResult = _jsonHelper.CallRAW("{ \"jsonrpc\": \"2.0\", \"id\": 1, \"method\": \"call\", \"params\": [ \"" + _strSessionID + "\", \"uci\", \"commit\", { \"config\": \"krouter\" } ] }");
                    bRet = IsJSonResultSuccess(strResult);
                }
            }
            return bRet;
        }

        public bool Restart()
        {
            bool bRet = false;

            if (_jsonHelper != null)
            {
                if (_strSessionID != "")
                {
                    string strResult = _jsonHelper.CallRAW("{ \"jsonrpc\": \"2.0\", \"id\": 1, \"method\": \"call\", \"params\": [ \"" + _strSessionID + "\", \"krouter\", \"apply\", { }] }");
                    bRet = IsJSonResultSuccess(strResult);
                }
            }
            return bRet;
        }

        public bool GetNumberDHCPActiveLeases(out int iNumberDHCPActiveLeases)
        {
            bool bRet = false;
            iNumberDHCPActiveLeases = 0;

            if (_jsonHelper != null)
            {
                if (_strSessionID != "")
                {
                    string strResult = _jsonHelper.CallRAW("{ \"jsonrpc\": \"2.0\", \"id\": 1, \"method\": \"call\", \"params\": [ \"" + _strSessionID + "\", \"file\", \"read\", { \"path\": \"/var/dhcp.leases\" } ] }");
                    if (strResult != null && strResult != "")
                    {
                        JsonValue jsonResult;
                        bRet = JsonValue.TryParse(strResult, out jsonResult);
                        if (bRet == true)
                        {
                            bRet = false;
                            JsonObject jsonMain = jsonResult.GetObject();
                            if (jsonMain != null)
                            {
                                if (jsonMain.ContainsKey("result"))
                                {
                                    JsonArray jsonResultMain = jsonMain.GetNamedArray("result");
                                    if (jsonResultMain != null)
                                    {
                                        if (jsonResultMain.Count > 0 && jsonResultMain[0].GetNumber() == 0)
                                        {
                                            bRet = true;
                                            if (jsonResultMain.Count >= 2)
                                            {
                                                JsonObject jsonObj = jsonResultMain[1].GetObject();
                                                if (jsonObj != null)
                                                {
                                                    string strData = jsonObj.GetNamedString("data");
                                                    if (strData != null && strData != "")
                                                    {
                                                        StringReader streamReader = new StringReader(strData);
                                                        if (streamReader != null)
                                                        {
                                                            string strLine;
                                                            while ((strLine = streamReader.ReadLine()) != null)
                                                            {
                                                                iNumberDHCPActiveLeases++;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return bRet;
        }
        public bool AddMACAddressToRouter(string strMACAddress)
        {
            bool bRet = false;

            if (_jsonHelper != null)
            {
                if (_strSessionID != "" && strMACAddress != "")
                {
                    string strResult = _jsonHelper.CallRAW("{ \"jsonrpc\": \"2.0\", \"id\": 1, \"method\": \"call\", \"params\": [ \"" + _strSessionID + "\", \"krouter\", \"add_krouter_endpoint\", { \"macaddr\": \"" + EscapeJsonString(strMACAddress) + "\" } ] }");
                    bRet = IsJSonResultSuccess(strResult);
                }
            }
            return bRet;

        }
    }
}

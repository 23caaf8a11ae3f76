/*
 * Parses a serial or modem connection string into a direct-port part and an optional modem part,
 * each held as named key=value settings that can be rebuilt as text. Assigning ConnectionString
 * creates fresh parameter objects, picks remote or direct by whether the modem prefix appears,
 * splits on '/' and hands each piece to the matching parameter setter. A part's setter fills only
 * the keys it finds, and its getter writes every key back, empty or not.
 */
using System;

namespace BRATEZA.PanelConfig.CMSIntegration
{
    public class CConnectionString
    {
        private CDirectConnectionsParams m_oDirectConectionParam  = null;
        private CRemoteConnectionParams m_oRemoteConnectionParam  = null;
        /// <summary>
        /// True only when the last assigned string contains the modem prefix and parsing raised no
        /// exception.
        /// </summary>
        private bool m_bRemoteConnection                        = false;
        private string m_sConnectionString                        = "";
 
        public CDirectConnectionsParams DirectConectionParam 
        {
            get { return m_oDirectConectionParam; }
        }
        public CRemoteConnectionParams RemoteConectionParam
        {
            get { return m_oRemoteConnectionParam; }
        }
        public bool IsRemoteConnection
        {
            get { return m_bRemoteConnection; }
        }
        public string ConnectionString 
        {
            get { return m_sConnectionString; }
            set
            {
                m_sConnectionString = value;
                try
                {
                    // New objects on every assignment, so settings from a previous string never
                    // carry over.
                    m_oDirectConectionParam = new CDirectConnectionsParams();
                    m_oRemoteConnectionParam = new CRemoteConnectionParams();

                    if (m_sConnectionString.IndexOf(m_oRemoteConnectionParam.m_sATMODEM) > -1 && m_sConnectionString.IndexOf(m_oRemoteConnectionParam.m_sATMODEM) < m_sConnectionString.Length)
                    {
                        m_bRemoteConnection = true;
                        // The direct prefix itself holds a '/', so a direct part that follows the
                        // modem part arrives split across two pieces.
                        string[] sSplitString = m_sConnectionString.Split('/');
                        if (sSplitString.Length > 0)
                        {
                            // The modem part is always the first piece, trimmed. With exactly two
                            // pieces, e.g. "ATMODEM:5/COM:2,speed=19200", the second is parsed as
                            // "ASYNC/COM:2,speed=19200".
                            m_oRemoteConnectionParam.RemoteConnectionString = sSplitString[0].Trim();
                            // More than two pieces: "ATMODEM:123/ASYNC/COM:1,speed=9600" splits
                            // into "ATMODEM:123", "ASYNC" and "COM:1,speed=9600", and pieces 1 and
                            // 2 are rejoined to "ASYNC/COM:1,speed=9600"; any fourth or later
                            // piece is not read.
                            if (sSplitString.Length > 2)
                            {
                                /* Remote and Direct Connection*/
                                string sDirectConnectionString = sSplitString[1] + "/" + sSplitString[2];
                                // A bare "COM:" is widened to the full prefix, and Replace changes
                                // every "COM:" in the text; a part with neither prefix leaves the
                                // port number empty.
                                if (sDirectConnectionString.StartsWith(m_oDirectConectionParam.m_sASYNC_COM))
                                    m_oDirectConectionParam.DirectConnectionString = sDirectConnectionString;
                                else
                                    m_oDirectConectionParam.DirectConnectionString = sDirectConnectionString.Replace("COM:", m_oDirectConectionParam.m_sASYNC_COM);
                            }
                            else if (sSplitString.Length == 2)
                            {
                                /* Only Direct Connection*/
                                m_oDirectConectionParam.DirectConnectionString = sSplitString[1].Replace("COM:", m_oDirectConectionParam.m_sASYNC_COM);
                            }
                        }
                    }
                    else
                    {
                        /* Only Direct Connection*/
                        m_bRemoteConnection = false;
                        // No modem prefix: the whole string is the direct part, e.g.
                        // "COM:4,flow=none" is parsed as "ASYNC/COM:4,flow=none".
                        if(m_sConnectionString.StartsWith(m_oDirectConectionParam.m_sASYNC_COM))
                            m_oDirectConectionParam.DirectConnectionString = m_sConnectionString;
                        else
                            m_oDirectConectionParam.DirectConnectionString = m_sConnectionString.Replace("COM:", m_oDirectConectionParam.m_sASYNC_COM);
                    }

                }
                catch
                {
                    // Any exception, such as a null string failing at IndexOf, leaves the link
                    // marked direct, with whatever the new parameter objects had been given so
                    // far.
                    m_bRemoteConnection = false;
                }
            }
        }
        public CConnectionString()
        {
        }
        public CConnectionString(string sConnectionString)
        {
            // Goes through the property setter, so parsing runs at construction.
            ConnectionString = sConnectionString;
        }
    }
    /// <summary>
    /// Modem settings: each readonly field is a key name, and the internal field beside it holds
    /// that key's value.
    /// </summary>
    public class CRemoteConnectionParams
    {
        public readonly string m_sATMODEM = "ATMODEM:"; internal string m_sPhNum = "";
        public string PhoneNumber
        {
            get { return m_sPhNum; }
        }
        public readonly string m_sINIT = "INIT"; internal string m_sInitValue = "";
        public string InitValue
        {
            get { return m_sInitValue; }
        }
        public readonly string m_sDEINIT = "DEINIT"; internal string m_sDEINITValue = "";
        public string DEINITValue
        {
            get { return m_sDEINITValue; }
        }
        public readonly string m_sDefaultInit = "DEFAULTINIT"; internal string m_sDefaultInitValue = "";
        public string DefaultInitValue
        {
            get { return m_sDefaultInitValue; }
        }
        public readonly string m_sDialMode = "DIALMODE"; internal string m_sDialModeValue = "";
        public string DialModeValue
        {
            get { return m_sDialModeValue; }
        }
        public readonly string m_sLine = "LINE"; internal string m_sLineValue = "";
        public string LineValue
        {
            get { return m_sLineValue; }
        }
        public readonly string m_sDialPrefix = "DIALPREFIX"; internal string m_sDialPrefixValue = "";
        public string DialPrefixValue
        {
            get { return m_sDialPrefixValue; }
        }
        public string RemoteConnectionString
        {
            get
            {
                // Example: phone "123" with nothing else set gives
                // "ATMODEM:123,INIT=,DEINIT=,DEFAULTINIT=,DIALMODE=,LINE=,DIALPREFIX=".
                return m_sATMODEM + m_sPhNum + "," + m_sINIT + "=" + m_sInitValue + "," + m_sDEINIT + "=" + m_sDEINITValue + "," + m_sDefaultInit + "=" + m_sDefaultInitValue + "," + m_sDialMode + "=" + m_sDialModeValue + "," + m_sLine + "=" + m_sLineValue + "," + m_sDialPrefix + "=" + m_sDialPrefixValue;
            }
            set
            {
                // Items are split on ',' and then on '='; an item is kept only with exactly two
                // parts and a key that matches case-sensitively after trimming, so a value
                // containing '=' is skipped, one containing ',' is cut at the comma, and spaces
                // inside values are kept.
                string[] sSplit = value.Split(',');
                foreach (string sSingle in sSplit)
                {
                    sSingle.Trim();
                    if (sSingle.StartsWith(m_sATMODEM))
                    {
                        m_sPhNum = sSingle.Replace(m_sATMODEM, "");
                        // A leading quote causes every single quote to be removed, e.g. "'0123'"
                        // becomes "0123".
                        if (m_sPhNum.StartsWith("'"))
                            m_sPhNum = m_sPhNum.Replace("'", "");
                    }
                    else
                    {
                        string[] sSplitString = sSingle.Split('=');
                        if (sSplitString.Length == 2 && sSplitString[0].Trim() == m_sINIT)
                            m_sInitValue = sSplitString[1];
                        else if (sSplitString.Length == 2 && sSplitString[0].Trim() == m_sDEINIT)
                            m_sDEINITValue = sSplitString[1];
                        else if (sSplitString.Length == 2 && sSplitString[0].Trim() == m_sDefaultInit)
                            m_sDefaultInitValue = sSplitString[1];
                        else if (sSplitString.Length == 2 && sSplitString[0].Trim() == m_sDialMode)
                            m_sDialModeValue = sSplitString[1];
                        else if (sSplitString.Length == 2 && sSplitString[0].Trim() == m_sLine)
                            m_sLineValue = sSplitString[1];
                        else if (sSplitString.Length == 2 && sSplitString[0].Trim() == m_sDialPrefix)
                            m_sDialPrefixValue = sSplitString[1];
                    }
                }
            }
        }
    }
    /// <summary>
    /// Serial settings: the public key names are lower case but are matched case-insensitively, and
    /// the internal fields hold the parsed values.
    /// </summary>
    public class CDirectConnectionsParams
    {
        public string m_sSpeed = "speed";   internal string m_sSpeedValue = "";
        public string SpeedValue
        {
            get { return m_sSpeedValue; }
        }
        public string m_sFrame = "frame";   internal string m_sFrameValue = "";
        public string FrameValue
        {
            get { return m_sFrameValue; }
        }
        public string m_sFlow = "flow";     internal string m_sFlowValue = "";
        public string FlowValue
        {
            get { return m_sFlowValue; }
        }
        public string m_sDtr = "dtr";       internal string m_sDtrValue = "";
        public string DtrValue
        {
            get { return m_sDtrValue; }
        }
        public string m_sRts = "rts";       internal string m_sRtsValue = "";
        public string RtsValue
        {
            get { return m_sRtsValue; }
        }
        public string m_sASYNC_COM = "ASYNC/COM:"; internal string m_sCOMPortNo = "";
        public string COMPortNo
        {
            get { return m_sCOMPortNo; }
        }
        public string DirectConnectionString
        {
            get
            {
                // Example: port "3" and speed "9600" give
                // "ASYNC/COM:3,speed=9600,frame=,flow=,dtr=,rts=".
                return m_sASYNC_COM + m_sCOMPortNo + "," + m_sSpeed + "=" + m_sSpeedValue + "," + m_sFrame + "=" + m_sFrameValue + "," + m_sFlow + "=" + m_sFlowValue + "," + m_sDtr + "=" + m_sDtrValue + "," + m_sRts + "=" + m_sRtsValue;
            }
            set
            {
                string[] sSplit = value.Split(',');
                string sSingle = "";
                foreach (string sTempSingle in sSplit)
                {
                    // Items are trimmed, so "ASYNC/COM:3, SPEED=9600" still yields port "3" and
                    // speed "9600"; the text after '=' gets no further trimming.
                    sSingle = sTempSingle.Trim();
                    if (sSingle.StartsWith(m_sASYNC_COM))
                    {
                        m_sCOMPortNo = sSingle.Replace(m_sASYNC_COM, "").Trim();
                    }
                    else
                    {
                        string[] sSplitString = sSingle.Split('=');
                        if (sSplitString.Length == 2 && sSplitString[0].Trim().ToUpper() == m_sSpeed.ToUpper())
                            m_sSpeedValue = sSplitString[1];
                        else if (sSplitString.Length == 2 && sSplitString[0].Trim().ToUpper() == m_sFrame.ToUpper())
                            m_sFrameValue = sSplitString[1];
                        else if (sSplitString.Length == 2 && sSplitString[0].Trim().ToUpper() == m_sFlow.ToUpper())
                            m_sFlowValue = sSplitString[1];
                        else if (sSplitString.Length == 2 && sSplitString[0].Trim().ToUpper() == m_sDtr.ToUpper())
                            m_sDtrValue = sSplitString[1];
                        else if (sSplitString.Length == 2 && sSplitString[0].Trim().ToUpper() == m_sRts.ToUpper())
                            m_sRtsValue = sSplitString[1];
                    }
                }
            }
        }
    }
}

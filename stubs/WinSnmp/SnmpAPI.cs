// Stand-in for the WinSNMP API (wsnmp32.dll, Windows only), written for this program: a small SNMPv1
// manager over UDP with only the members the program calls. SnmpSendMsg BER-encodes a GetRequest and
// sends it to port 161 of the destination entity; each request then gets one callback, on the thread
// whose SynchronizationContext was current at SnmpCreateSession (where there is one): wParam 0 when the
// response arrived (SnmpRecvMsg returns it during that callback), non-zero when none came in time;
// lParam is the request id. The handles SnmpRecvMsg hands out are the caller's to free, as in WinSNMP;
// a received message that its callback does not take is released when the callback returns.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace WinSnmp
{
    public enum SNMPAPI_STATUS
    {
        SNMPAPI_FAILURE,
        SNMPAPI_SUCCESS,
        SNMPAPI_TL_TIMEOUT
    }

    public struct SMIOCTETS
    {
        public uint size;
        public string octets;
    }

    // The value union: a number (Integer, Counter, Gauge, TimeTicks) sits in str.size, as the union overlays them
    public struct SMIVALUEUNION
    {
        public SMIOCTETS str;
    }

    /// <summary>
    /// This holds no syntax, so a value's kind shows only through whether str.octets is set;
    /// WinSNMP's smiVALUE carries a syntax field that says which union member holds the value.
    /// </summary>
    public struct SMIVALUE
    {
        public SMIVALUEUNION val;
    }

    /// <summary>
    /// Only the arcs are kept, and the array length serves as their count; WinSNMP's smiOID holds a
    /// separate len beside ptr.
    /// </summary>
    public struct SMIOID
    {
        public uint[] ptr;
    }

    public static class SnmpAPI
    {
        public delegate SNMPAPI_STATUS SnmpCallback(IntPtr hSession, IntPtr hWnd, int wMsg, UInt32 wParam, UInt32 lParam, IntPtr lpClientData);

        public const int SNMP_PDU_GET = 0xA0;
        /// <summary>
        /// One fixed wait is used for every request, with no retransmission, whatever mode
        /// SnmpStartup reports; WinSNMP sets timeouts and retries for each destination entity.
        /// </summary>
        public static int timeoutMs = 3000;

        private class Session
        {
            public SnmpCallback callback;
            public IntPtr hWnd, clientData;
            public int wMsg;
            public SynchronizationContext context;
            public IntPtr[] received;     // source, destination, context, PDU of the message being delivered
        }

        private class Pdu
        {
            public int type, requestId, errorStatus, errorIndex;
            public IntPtr vbl;
        }

        private class Varbind
        {
            public uint[] oid;
            public object value;          // string, long or null
        }

        private static Dictionary<IntPtr, object> handles = new Dictionary<IntPtr, object>();
        private static int lastHandle = 0;
        private static SNMPAPI_STATUS lastError = SNMPAPI_STATUS.SNMPAPI_SUCCESS;

        private static IntPtr Store(object o)
        {
            lock (handles)
            {
                IntPtr h = new IntPtr(++lastHandle);
                handles[h] = o;
                return h;
            }
        }

        private static T Get<T>(IntPtr h) where T : class
        {
            object o;
            lock (handles)
            {
                handles.TryGetValue(h, out o);
            }
            return o as T;
        }

        private static SNMPAPI_STATUS Free(IntPtr h)
        {
            lock (handles)
            {
                return handles.Remove(h) ? SNMPAPI_STATUS.SNMPAPI_SUCCESS : Fail();
            }
        }

        private static SNMPAPI_STATUS Fail()
        {
            lastError = SNMPAPI_STATUS.SNMPAPI_FAILURE;
            return SNMPAPI_STATUS.SNMPAPI_FAILURE;
        }

        /// <summary>
        /// Every output is a fixed value and nothing is set up; WinSNMP's SnmpStartup reports the
        /// implementation's own version, level and modes.
        /// </summary>
        public static SNMPAPI_STATUS SnmpStartup(out int majorVersion, out int minorVersion, out int level, out int translateMode, out int retransmitMode)
        {
            majorVersion = 1;
            minorVersion = 0;
            level = 0;
            translateMode = 0;
            retransmitMode = 0;
            return SNMPAPI_STATUS.SNMPAPI_SUCCESS;
        }

        public static SNMPAPI_STATUS SnmpCleanup()
        {
            lock (handles)
            {
                handles.Clear();
            }
            return SNMPAPI_STATUS.SNMPAPI_SUCCESS;
        }

        public static IntPtr SnmpCreateSession(IntPtr hWnd, int wMsg, SnmpCallback callback, IntPtr clientData)
        {
            Session s = new Session();
            s.hWnd = hWnd;
            s.wMsg = wMsg;
            s.callback = callback;
            s.clientData = clientData;
            s.context = SynchronizationContext.Current;
            return Store(s);
        }

        public static SNMPAPI_STATUS SnmpClose(IntPtr hSession)
        {
            return Get<Session>(hSession) == null ? Fail() : Free(hSession);
        }

        /// <summary>
        /// The session argument is ignored, the value is shared by all sessions, and once set to
        /// failure it is never reset to success; WinSNMP keeps the last error for each session.
        /// </summary>
        public static SNMPAPI_STATUS SnmpGetLastError(IntPtr hSession)
        {
            return lastError;
        }

        /// <summary>
        /// Only numeric address literals are accepted; WinSNMP can also translate a friendly name,
        /// depending on the translate mode.
        /// </summary>
        public static IntPtr SnmpStrToEntity(IntPtr hSession, string address)
        {
            IPAddress ip;
            if (!IPAddress.TryParse(address, out ip))
            {
                Fail();
                return IntPtr.Zero;
            }
            return Store(ip);
        }

        public static IntPtr SnmpStrToContext(IntPtr hSession, ref SMIOCTETS community)
        {
            return Store(community.octets.Substring(0, (int)community.size));
        }

        public static SNMPAPI_STATUS SnmpStrToOid(string oidString, ref SMIOID oid)
        {
            try
            {
                oid.ptr = Array.ConvertAll(oidString.Trim('.').Split('.'), uint.Parse);
                return SNMPAPI_STATUS.SNMPAPI_SUCCESS;
            }
            catch (FormatException)
            {
                return Fail();
            }
        }

        /// <summary>
        /// Both name and value are ignored and the list always starts empty; WinSNMP puts a first
        /// varbind in the list when a name is given.
        /// </summary>
        public static IntPtr SnmpCreateVbl(IntPtr hSession, IntPtr name, IntPtr value)
        {
            return Store(new List<Varbind>());
        }

        // index 0 appends a varbind with a NULL value
        public static SNMPAPI_STATUS SnmpSetVb(IntPtr vbl, int index, ref SMIOID name, IntPtr value)
        {
            List<Varbind> list = Get<List<Varbind>>(vbl);
            // Any non-zero index fails here, and the value argument is never stored; WinSNMP
            // replaces the varbind at that index and stores the given value.
            if (list == null || index != 0)
            {
                return Fail();
            }
            list.Add(new Varbind { oid = name.ptr });
            return SNMPAPI_STATUS.SNMPAPI_SUCCESS;
        }

        public static IntPtr SnmpCreatePdu(IntPtr hSession, int type, int requestId, int errorStatus, int errorIndex, IntPtr vbl)
        {
            return Store(new Pdu { type = type, requestId = requestId, errorStatus = errorStatus, errorIndex = errorIndex, vbl = vbl });
        }

        public static SNMPAPI_STATUS SnmpFreeEntity(IntPtr entity) { return Free(entity); }
        public static SNMPAPI_STATUS SnmpFreeContext(IntPtr context) { return Free(context); }
        public static SNMPAPI_STATUS SnmpFreeVbl(IntPtr vbl) { return Free(vbl); }
        public static SNMPAPI_STATUS SnmpFreePdu(IntPtr pdu) { return Free(pdu); }

        public static SNMPAPI_STATUS SnmpSendMsg(IntPtr hSession, IntPtr srcEntity, IntPtr dstEntity, IntPtr context, IntPtr pdu)
        {
            Session s = Get<Session>(hSession);
            IPAddress to = Get<IPAddress>(dstEntity);
            string community = Get<string>(context);
            Pdu p = Get<Pdu>(pdu);
            List<Varbind> list = (p == null) ? null : Get<List<Varbind>>(p.vbl);
            if (s == null || to == null || community == null || list == null)
            {
                return Fail();
            }

            MemoryStream bindings = new MemoryStream();
            foreach (Varbind vb in list)
            {
                Write(bindings, 0x30, Concat(Tlv(0x06, EncodeOid(vb.oid)), Tlv(0x05, new byte[0])));
            }
            byte[] message = Tlv(0x30, Concat(Tlv(0x02, EncodeInt(0)), Tlv(0x04, Encoding.UTF8.GetBytes(community)),
                Tlv((byte)p.type, Concat(Tlv(0x02, EncodeInt(p.requestId)), Tlv(0x02, EncodeInt(p.errorStatus)),
                    Tlv(0x02, EncodeInt(p.errorIndex)), Tlv(0x30, bindings.ToArray())))));

            Exchange(hSession, s, new IPEndPoint(to, 161), Get<IPAddress>(srcEntity), community, message, p.requestId);
            return SNMPAPI_STATUS.SNMPAPI_SUCCESS;
        }

        private static async void Exchange(IntPtr hSession, Session s, IPEndPoint agent, IPAddress source, string community, byte[] message, int requestId)
        {
            Pdu reply = null;
            List<Varbind> replyVbl = null;
            using (UdpClient udp = new UdpClient(agent.AddressFamily))
            {
                try
                {
                    await udp.SendAsync(message, message.Length, agent).ConfigureAwait(false);
                    Task<UdpReceiveResult> receive = udp.ReceiveAsync();
                    if (await Task.WhenAny(receive, Task.Delay(timeoutMs)).ConfigureAwait(false) == receive)
                    {
                        reply = Decode(receive.Result.Buffer, out replyVbl);
                    }
                }
                catch (Exception)
                {
                    reply = null;       // unreachable, refused or not an SNMP message: reported as no response
                }
            }

            SendOrPostCallback deliver = delegate
            {
                if (Get<Session>(hSession) != s)
                {
                    return;             // the session was closed
                }
                if (reply != null)
                {
                    reply.vbl = Store(replyVbl);
                    s.received = new IntPtr[] { Store(agent.Address), source == null ? IntPtr.Zero : Store(source), Store(community), Store(reply) };
                }
                try
                {
                    s.callback(hSession, s.hWnd, s.wMsg, (uint)(reply == null ? SNMPAPI_STATUS.SNMPAPI_TL_TIMEOUT : 0), (uint)requestId, s.clientData);
                }
                finally
                {
                    if (reply != null && s.received != null)
                    {
                        Array.ForEach(s.received, h => Free(h));
                        Free(reply.vbl);
                        s.received = null;
                    }
                }
            };
            if (s.context != null)
            {
                s.context.Post(deliver, null);
            }
            else
            {
                deliver(null);
            }
        }

        public static SNMPAPI_STATUS SnmpRecvMsg(IntPtr hSession, out IntPtr srcEntity, out IntPtr dstEntity, out IntPtr context, out IntPtr pdu)
        {
            Session s = Get<Session>(hSession);
            IntPtr[] m = (s == null) ? null : s.received;
            srcEntity = (m == null) ? IntPtr.Zero : m[0];
            dstEntity = (m == null) ? IntPtr.Zero : m[1];
            context = (m == null) ? IntPtr.Zero : m[2];
            pdu = (m == null) ? IntPtr.Zero : m[3];
            if (m != null)
            {
                s.received = null;      // taken: the caller frees it
            }
            return (m == null) ? Fail() : SNMPAPI_STATUS.SNMPAPI_SUCCESS;
        }

        public static SNMPAPI_STATUS SnmpGetPduData(IntPtr pdu, out int type, out int requestId, out int errorStatus, out int errorIndex, out IntPtr vbl)
        {
            Pdu p = Get<Pdu>(pdu) ?? new Pdu();
            type = p.type;
            requestId = p.requestId;
            errorStatus = p.errorStatus;
            errorIndex = p.errorIndex;
            vbl = p.vbl;
            return (p.vbl == IntPtr.Zero) ? Fail() : SNMPAPI_STATUS.SNMPAPI_SUCCESS;
        }

        // index is 1-based; a string fills str.octets and str.size, a number str.size, anything else neither
        public static SNMPAPI_STATUS SnmpGetVb(IntPtr vbl, int index, ref SMIOID name, ref SMIVALUE value)
        {
            value = new SMIVALUE();
            List<Varbind> list = Get<List<Varbind>>(vbl);
            if (list == null || index < 1 || index > list.Count)
            {
                return Fail();
            }
            Varbind vb = list[index - 1];
            name.ptr = vb.oid;
            if (vb.value is string)
            {
                value.val.str.octets = (string)vb.value;
                value.val.str.size = (uint)value.val.str.octets.Length;
            }
            else if (vb.value is long)
            {
                value.val.str.size = (uint)(long)vb.value;
            }
            return SNMPAPI_STATUS.SNMPAPI_SUCCESS;
        }

        //=======================================================
        //  BER: tag, length, contents
        //=======================================================
        private static byte[] Tlv(byte tag, byte[] contents)
        {
            MemoryStream m = new MemoryStream();
            Write(m, tag, contents);
            return m.ToArray();
        }

        private static void Write(MemoryStream m, byte tag, byte[] contents)
        {
            m.WriteByte(tag);
            if (contents.Length < 128)
            {
                m.WriteByte((byte)contents.Length);
            }
            else
            {
                byte[] len = BitConverter.GetBytes(contents.Length);
                Array.Reverse(len);
                int skip = Array.FindIndex(len, b => b != 0);
                m.WriteByte((byte)(0x80 | (4 - skip)));
                m.Write(len, skip, 4 - skip);
            }
            m.Write(contents, 0, contents.Length);
        }

        private static byte[] Concat(params byte[][] parts)
        {
            MemoryStream m = new MemoryStream();
            foreach (byte[] p in parts)
            {
                m.Write(p, 0, p.Length);
            }
            return m.ToArray();
        }

        private static byte[] EncodeInt(long v)
        {
            List<byte> bytes = new List<byte>();
            do
            {
                bytes.Insert(0, (byte)v);
                v >>= 8;
            } while (!((v == 0 && bytes[0] < 0x80) || (v == -1 && bytes[0] >= 0x80)));
            return bytes.ToArray();
        }

        private static byte[] EncodeOid(uint[] arcs)
        {
            List<byte> bytes = new List<byte> { (byte)(arcs[0] * 40 + arcs[1]) };
            for (int i = 2; i < arcs.Length; i++)
            {
                int at = bytes.Count;
                uint a = arcs[i];
                bytes.Add((byte)(a & 0x7F));
                for (a >>= 7; a != 0; a >>= 7)
                {
                    bytes.Insert(at, (byte)(0x80 | (a & 0x7F)));
                }
            }
            return bytes.ToArray();
        }

        private static byte[] Read(byte[] b, ref int pos, out byte tag)
        {
            tag = b[pos++];
            int len = b[pos++];
            if (len >= 0x80)
            {
                int n = len & 0x7F;
                for (len = 0; n > 0; n--)
                {
                    len = (len << 8) | b[pos++];
                }
            }
            if (len < 0 || pos + len > b.Length)
            {
                throw new InvalidDataException("BER length past the end of the message");
            }
            byte[] contents = new byte[len];
            Array.Copy(b, pos, contents, 0, len);
            pos += len;
            return contents;
        }

        private static long DecodeInt(byte[] c, bool signed)
        {
            long v = (signed && c.Length > 0 && c[0] >= 0x80) ? -1 : 0;
            foreach (byte x in c)
            {
                v = (v << 8) | x;
            }
            return v;
        }

        private static uint[] DecodeOid(byte[] c)
        {
            List<uint> arcs = new List<uint> { (uint)(c[0] / 40), (uint)(c[0] % 40) };
            uint a = 0;
            for (int i = 1; i < c.Length; i++)
            {
                a = (a << 7) | (uint)(c[i] & 0x7F);
                if ((c[i] & 0x80) == 0)
                {
                    arcs.Add(a);
                    a = 0;
                }
            }
            return arcs.ToArray();
        }

        private static Pdu Decode(byte[] b, out List<Varbind> vbl)
        {
            byte tag;
            int pos = 0;
            byte[] message = Read(b, ref pos, out tag);
            pos = 0;
            Read(message, ref pos, out tag);                // version
            Read(message, ref pos, out tag);                // community
            Pdu p = new Pdu();
            byte[] pdu = Read(message, ref pos, out tag);
            p.type = tag;
            pos = 0;
            p.requestId = (int)DecodeInt(Read(pdu, ref pos, out tag), true);
            p.errorStatus = (int)DecodeInt(Read(pdu, ref pos, out tag), true);
            p.errorIndex = (int)DecodeInt(Read(pdu, ref pos, out tag), true);
            byte[] bindings = Read(pdu, ref pos, out tag);

            vbl = new List<Varbind>();
            for (pos = 0; pos < bindings.Length; )
            {
                int at = 0;
                byte[] binding = Read(bindings, ref pos, out tag);
                Varbind vb = new Varbind { oid = DecodeOid(Read(binding, ref at, out tag)) };
                byte[] v = Read(binding, ref at, out tag);
                if (tag == 0x04)
                {
                    vb.value = Encoding.UTF8.GetString(v);
                }
                else if (tag == 0x02 || tag == 0x41 || tag == 0x42 || tag == 0x43)
                {
                    vb.value = DecodeInt(v, tag == 0x02);
                }
                vbl.Add(vb);
            }
            return p;
        }
    }
}

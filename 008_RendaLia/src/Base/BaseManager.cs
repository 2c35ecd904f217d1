/*
 * Gives device managers a shared serial link and forwards their events through DataSourceManager.
 * Every instance shares one static CommLibraryEngine and one cached identity, so a connect,
 * disconnect or reset done through any manager affects all of them. Connection opens the
 * configured COM at 38400 baud, reads the firmware identity only while none is cached, and raises
 * ReadVersion_USB with it. ResetUSB and RemovedUSB clear that cache when Exist reports false, so
 * the next Connection reads the identity again.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ObvaRo.Data;
using ObvaRo.Enum;
using DataSourceChange;
using DataSourceChange.Data;
using CommLibrary;
using RendaLia.Data;
using Language.Data;
using Priletix.CommLibrary;
using System.Windows.Forms;

namespace RendaLia.Base
{
    public class BaseManager : DataSourceChange.Interface.IRaiseEvent
    {
        /// <summary>
        /// Context raised by RaiseEventSave; it is static, so whatever one manager assigns is used
        /// by every instance.
        /// </summary>
        public static DataSourceChange.Data.Context ContextSave;


        protected object m_sender = null;
        private static CommLibraryEngine m_commLibrary = new CommLibraryEngine();
        protected static bool m_stop = false;
        /// <summary>
        /// Null means the identity has not been read or has been cleared; this is the value sent
        /// with ReadVersion_USB.
        /// </summary>
        private static ObvaRo.Data.Project.IdentTable m_ident864USB = null;

        public void RaiseEventSave()
        {
            DataSourceManager.RaiseEventAsync(this, ContextSave);
        }

        public void RaiseEvent(DataSourceChange.Data.Context context, params object[] args)
        {
            DataSourceManager.RaiseEvent(this, context, args);
        }

        public static void RaiseEvent(object sender, DataSourceChange.Data.Context context, params object[] args)
        {
            DataSourceManager.RaiseEvent(sender, context, args);
        }

        public void RaiseEventOnlySender(DataSourceChange.Data.Context context, params object[] args)
        {
            DataSourceManager.RaiseEventOnlySender(this, context, args);
        }

        public void RaiseEventExcludeSender(DataSourceChange.Data.Context context, params object[] args)
        {
            DataSourceManager.RaiseEventExcludeSender(this, context, args);
        }

        public void RaiseEventAsync(DataSourceChange.Data.Context context, params object[] args)
        {
            DataSourceManager.RaiseEventAsync(this, context, args);
        }

        public static void RaiseEventAsyncS(DataSourceChange.Data.Context context, params object[] args)
        {
            // Raises the event with a null sender, so it can be called without a manager instance.
            DataSourceManager.RaiseEventAsync(null, context, args);
        }

        protected static string COM
        {
            get
            {
                // Read from the application configuration on every access, so a changed COM
                // setting takes effect at the next Connection.
                return RendaLia.Global.Instance.AppConfiguration.GetCom();
            }
        }

        public static ObvaRo.Data.Project.IdentTable Ident864USB
        {
            get { return BaseManager.m_ident864USB; }
            set { BaseManager.m_ident864USB = value; }
        }

        public void ResetUSB()
        {
            // With nothing cached there is nothing to clear and no event is raised; while Exist
            // reports true, the cache and the port are left as they are.
            if(Ident864USB == null)
                return;
            if (CommLibrary.Exist())
            {
                return;
            }
            CommLibrary.Disconnect();
            Ident864USB = null;
            DataSourceChange.Data.Context context = eContext.ReadVersion_USB;
            object[] args = new object[] { Ident864USB };
            // args holds the identity after it was set to null, so listeners of ReadVersion_USB
            // receive null.
            BaseManager.RaiseEventAsyncS(context, args);
        }
        public void RemovedUSB()
        {
            if (Ident864USB == null)
                return;
            if (CommLibrary.Exist())
            {
                return;
            }
            CommLibrary.Disconnect();
            Ident864USB = null;
            DataSourceChange.Data.Context context = eContext.ReadVersion_USB;
            object[] args = new object[] { Ident864USB };
            BaseManager.RaiseEventAsyncS(context, args);
        }
        public void AddedUSB()
        {
            // Reads and announces the identity if none is cached, then closes the port again.
            Connection();            
            Disconnect();
        }
        
        /// <summary>
        /// Layout read here: four module bytes, a size byte at index 4, then from index 5 a run of
        /// id bytes, each followed by Define.GetSize(id) data bytes. A non-matching id skips its
        /// data through i += size plus the loop's i++. For the matching id, its data is decoded as
        /// ASCII, with NULs turned to spaces, then trimmed. Example, with size 2 for id A and 4 for
        /// Fw_Version: A sits at 5, Fw at 8, and data 9..12 holding "1.2" and a NUL gives "1.2". A
        /// missing id or a buffer too short for GetRange gives "00.00".
        /// </summary>
        protected static string GetIdentifyToBuffer(eIdIdentity idIdentity, List<byte> buffer)
        {
            string ret = "00.00";
            try
            {
                List<byte> module = buffer.GetRange(0, 4);
                byte size = buffer[4];
                for (int i = 5; i < buffer.Count; i++)
                {
                    eIdIdentity idToRead = (eIdIdentity)buffer[i];
                    if (idToRead != idIdentity)
                        i += Define.GetSize(idToRead);
                    else
                    {
                        i++;
                        List<byte> identity = buffer.GetRange(i, Define.GetSize(idToRead));
                        ret = System.Text.Encoding.ASCII.GetString(identity.ToArray()).Replace('\0', ' ').Trim();
                        break;
                    }
                }
            }
            catch (Exception)
            { }
            return ret;
        }

        public static CommLibraryEngine CommLibrary
        {
            get
            {
                if (m_commLibrary == null)
                    m_commLibrary = new CommLibraryEngine();
                return m_commLibrary;
            }
        }
        public void Initialize(object sender)
        {
            m_sender = sender;
        }
        
        public virtual bool Connection()
        {
            Disconnect();
            CommLibrary.Init(COM, 38400);
            if (CommLibrary.Connect())
            {
                if (Ident864USB == null)
                {
                    List<byte> module = new List<byte>();                    
                    // If the identity command fails, Ident864USB stays null and the event still
                    // fires with null. The method still returns true, because the port connected.
                    if (CommLibrary.Command_GetIdentity(ref module))
                    {
                        Ident864USB = new ObvaRo.Data.Project.IdentTable();
                        Ident864USB.FwVersion = new Version(GetIdentifyToBuffer(eIdIdentity.Fw_Version, module));
                    }
                    
                    DataSourceChange.Data.Context context = eContext.ReadVersion_USB;
                    object[] args = new object[] { Ident864USB };
                    RaiseEventAsync(context, args);
                }
                    
                return true;
            }
            return false;
        }
        
        public virtual void Disconnect()
        {
            if (CommLibrary.IsOpen)
            {
                CommLibrary.Disconnect();
            }
        }

        public static void Stop()
        {
            m_stop = true;
        }
    }
}

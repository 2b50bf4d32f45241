/*
 * Serializable holder for an SMTP server name and the user name and password for it, with a
 * constructor that copies another instance.
 */
using System.Runtime.Serialization;

namespace BELRADOR.FreedomBridge.Common.Objects {
    [DataContract]
    public class LPMonitoringSMTPSettings {
        [DataMember]
        public string Server { get; set; }
        [DataMember]
        public string UserName { get; set; }
        [DataMember]
        public string Password { get; set; }

        public LPMonitoringSMTPSettings() {
        }

        /// <summary>
        /// Throws NullReferenceException if settings is null.
        /// </summary>
        public LPMonitoringSMTPSettings(LPMonitoringSMTPSettings settings) {
            Server = settings.Server;
            UserName = settings.UserName;
            Password = settings.Password;
        }
    }
}

using System.Runtime.Serialization;
using BELRADOR.FixGateway.FixBridge.Common.Enums;

namespace BELRADOR.FixGateway.FixBridge.Common.Objects
{
    /// <summary>
    /// Manager.
    /// </summary>
    [DataContract] 
    public class Manager : ObjectBase
    {
        /// <summary>
        /// Manager username / name.
        /// </summary>
        [DataMember]
        public string UserName { get; set; }

        /// <summary>
        /// Manager password.
        /// </summary>
        [DataMember]
        public string Password { get; set; }

        /// <summary>
        /// Manager access rights.
        /// </summary>
        [DataMember]
        public ManagerAccessRights Rights { get; set; }

        /// <summary>
        /// Determines if this manager is built-in.
        /// </summary>
        [DataMember]
        public bool BuiltIn { get; set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public Manager()
        {
            // New managers start with no rights and are not built-in.
            Rights = ManagerAccessRights.None;
            BuiltIn = false;
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="manager"></param>
        public Manager(Manager manager)
            : this()
        {
            // this() sets the defaults first, then CopyFrom overwrites every field.
            CopyFrom(manager);
        }

        /// <summary>
        /// Copy.
        /// </summary>
        /// <param name="obj"></param>
        public override void CopyFrom(ObjectBase obj)
        {
            base.CopyFrom(obj);

            // The cast throws InvalidCastException when obj is not a Manager. The base fields have
            // already been copied by then.
            Manager manager = (Manager)obj;

            UserName = manager.UserName;
            // The password is copied as is. ToString masks it because the property name contains
            // "password".
            Password = manager.Password;
            Rights = manager.Rights;
            BuiltIn = manager.BuiltIn;
        }

        /// <summary>
        /// Shallow copy.
        /// </summary>
        /// <returns></returns>
        public override ObjectBase Clone()
        {
            return new Manager(this);
        }

        /// <summary>
        /// Returns true if two objects are equal.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            return Equals(obj as Manager);
        }
        /// <summary>
        /// Returns true if two objects are equal.
        /// </summary>
        /// <param name="objectBase"></param>
        /// <returns></returns>
        public override bool Equals(ObjectBase objectBase)
        {
            // Routes the ObjectBase overload to the typed Equals, so other subclasses compare
            // unequal.
            return Equals(objectBase as Manager);
        }
        /// <summary>
        /// Returns true if two objects are equal.
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(Manager other)
        {
            // Exception 
            if (other == null)
            {
                return false;
            }

            // Comparison (reference) 
            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Individual comparison
            if (!base.Equals(other))
                return false;
            if (UserName != other.UserName)
                return false;
            // Password is part of equality, so two managers that differ only in password are
            // unequal.
            if (Password != other.Password)
                return false;
            // Rights are compared as one enum value, so any difference in it makes the managers
            // unequal.
            if (Rights != other.Rights)
                return false;
            if (BuiltIn != other.BuiltIn)
                return false;

            return true;
        }
    }
}

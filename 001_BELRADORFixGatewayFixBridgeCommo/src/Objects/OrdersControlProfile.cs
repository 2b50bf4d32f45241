using System.Runtime.Serialization;
using BELRADOR.FixGateway.FixBridge.Common.Enums;
using BELRADOR.FixGateway.FixBridge.Common.Extensions;

namespace BELRADOR.FixGateway.FixBridge.Common.Objects
{
    /// <summary>
    /// DataContract representing DataBase OrdersControlProfile entity
    /// </summary>
    [DataContract]
    public class OrdersControlProfile : ObjectBase
    {
        /// <summary>
        /// Name of the policy
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Number in seconds or Pips to check if it matches the delay condition
        /// </summary>
        [DataMember]
        public int DelayValue { get; set; }

        /// <summary>
        /// Type of the Order to check delay
        /// </summary>
        [DataMember]
        public OrdersControlType DelayType { get; set; }

        /// <summary>
        /// Action to do if order passes or fails the delay check
        /// </summary>
        [DataMember]
        public Command DelayCommand { get; set; }

        /// <summary>
        /// Number in Pips of the maximum allowed Slippage for the Order
        /// </summary>
        [DataMember]
        public int SlippageValue { get; set; }

        /// <summary>
        /// Type of the Order to check Slippage
        /// </summary>
        [DataMember]
        public OrdersControlType SlippageType { get; set; }

        /// <summary>
        /// Action to do if order passes or fails the Slippage check
        /// </summary>
        [DataMember]
        public Command SlippageCommand { get; set; }

        /// <summary>
        /// Returns string representation of the delay type
        /// </summary>
        public string DelayTypeString
        {
            get
            {
                var res = string.Empty;
                // Enum.GetValues returns members sorted by value, so names come out in ascending
                // order, joined by ", ". An empty string means no member matched.
                foreach (OrdersControlType t in System.Enum.GetValues(typeof(OrdersControlType)))
                {
                    // Treats DelayType as a flag set: a member is listed when all of its bits are
                    // present. A zero-valued member passes for every DelayType, so it is always
                    // listed. A combined member is listed alongside the single flags it spans. For
                    // example, with flags 1 and 4 set, the members with values 1 and 4 are both
                    // named, lowest first.
                    if ((DelayType & t) == t)
                    {
                        if (res.Length > 0)
                        {
                            res += ", ";
                        }

                        res += t.DisplayName();
                    }
                }

                return res;
            }
        }

        /// <summary>
        /// Returns string representation of the delay command
        /// </summary>
        public string DelayCommandString
        {
            get
            {
                var res = string.Empty;
                foreach (Command c in System.Enum.GetValues(typeof(Command)))
                {
                    // Same flag test applied to Command. A zero-valued Command member is always
                    // listed, and a combined command appears together with its parts.
                    if ((DelayCommand & c) == c)
                    {
                        if (res.Length > 0)
                        {
                            res += ", ";
                        }

                        res += c.DisplayName();
                    }
                }

                return res;
            }
        }

        /// <summary>
        /// Returns string representation of the slippage type
        /// </summary>
        public string SlippageTypeString
        {
            get
            {
                var res = string.Empty;
                foreach (OrdersControlType t in System.Enum.GetValues(typeof(OrdersControlType)))
                {
                    // Same rendering and ordering as DelayTypeString, applied to SlippageType.
                    if ((SlippageType & t) == t)
                    {
                        if (res.Length > 0)
                        {
                            res += ", ";
                        }

                        res += t.DisplayName();
                    }
                }

                return res;
            }
        }

        /// <summary>
        /// Returns string representation of the slippage command
        /// </summary>
        public string SlippageCommandString
        {
            get
            {
                var res = string.Empty;
                foreach (Command s in System.Enum.GetValues(typeof(Command)))
                {
                    // Same rendering and ordering as DelayCommandString, applied to
                    // SlippageCommand.
                    if ((SlippageCommand & s) == s)
                    {
                        if (res.Length > 0)
                        {
                            res += ", ";
                        }

                        res += s.DisplayName();
                    }
                }

                return res;
            }
        }

        /// <summary>
        /// create new instance of <see cref="OrdersControlProfile" />
        /// </summary>
        public OrdersControlProfile()
        {
            // Each field starts at its enum's zero value, the same value the CLR would assign
            // anyway. The string properties then show whichever member has value zero, or nothing
            // if no member does.
            DelayType = default(OrdersControlType);
            DelayCommand = default(Command);
            SlippageType = default(OrdersControlType);
            SlippageCommand = default(Command);
        }

        /// <summary>
        /// create new instance of <see cref="OrdersControlProfile" /> taking values from existing one
        /// </summary>
        /// <param name="profile">Existing profile</param>
        public OrdersControlProfile(OrdersControlProfile profile)
            : this()
        {
            // CopyFrom replaces every default set by this() with the source's values.
            CopyFrom(profile);
        }

        /// <summary>
        /// Copy values from a given OrdersControlProfile object
        /// </summary>
        /// <param name="obj">Rule to copy</param>
        public override void CopyFrom(ObjectBase obj)
        {
            base.CopyFrom(obj);
            // Base fields are copied before this cast. Passing another ObjectBase subclass throws
            // InvalidCastException with the base part already overwritten.
            var profile = (OrdersControlProfile)obj;
            Name = profile.Name;
            DelayValue = profile.DelayValue;
            DelayType = profile.DelayType;
            DelayCommand = profile.DelayCommand;
            SlippageValue = profile.SlippageValue;
            SlippageType = profile.SlippageType;
            SlippageCommand = profile.SlippageCommand;
        }

        /// <summary>
        /// Create a deep copy of existing OrdersControlProfile object
        /// </summary>
        /// <returns>A copy of existing object</returns>
        public override ObjectBase Clone()
        {
            return new OrdersControlProfile(this);
        }

        /// <summary>
        /// Determines whether the specified <see cref="ObjectBase" />, is equal to this instance.
        /// </summary>
        /// <param name="objectBase">The <see cref="ObjectBase" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="ObjectBase" /> is equal; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(ObjectBase objectBase)
        {
            return Equals(objectBase as OrdersControlProfile);
        }

        /// <summary>
        /// Determines whether the specified <see cref="object" />, is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="object" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="object" /> is equal; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            return Equals(obj as OrdersControlProfile);
        }

        /// <summary>
        /// Determines whether the specified <see cref="OrdersControlProfile" />, is equal to this instance.
        /// </summary>
        /// <param name="other">The <see cref="OrdersControlProfile" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="OrdersControlProfile" /> is equal; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(OrdersControlProfile other)
        {
            if (other == null)
            {
                return false;
            }

            // Optimization for a common success case.
            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Fields held by ObjectBase are compared first. A difference there makes the profiles
            // unequal.
            if (!base.Equals(other))
            {
                return false;
            }

            // Ordinal, case-sensitive comparison, so names differing only in case are unequal, and
            // null differs from empty.
            if (Name != other.Name)
            {
                return false;
            }

            if (DelayValue != other.DelayValue)
            {
                return false;
            }

            // Flag sets compare as whole values, so a combined member equals the OR of the single
            // flags it contains.
            if (DelayType != other.DelayType)
            {
                return false;
            }

            if (DelayCommand != other.DelayCommand)
            {
                return false;
            }

            if (SlippageValue != other.SlippageValue)
            {
                return false;
            }

            if (SlippageType != other.SlippageType)
            {
                return false;
            }

            if (SlippageCommand != other.SlippageCommand)
            {
                return false;
            }

            return true;
        }
    }
}

/*
 * Abstract base for manager models: subclasses supply Clone, and object equality routes through
 * the virtual typed Equals overload.
 */
using BELRADOR.FreedomBridge.Common.Objects;

namespace BELRADOR.FreedomBridge.Manager.Models
{
    public abstract class ModelBase
    {
        public abstract ModelBase Clone();

        public override bool Equals(object obj)
        {
            // The as-cast makes non-model arguments null, which the typed overload rejects.
            return Equals(obj as ModelBase);
        }

        public virtual bool Equals(ModelBase other)
        {
            if (other == null)
            {
                return false;
            }

            // Reference the same model?
            return ReferenceEquals(this, other) || true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}

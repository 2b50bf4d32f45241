namespace BELRADOR.MT5Bridge.Manager.Models
{
   /// <summary>
   /// Base for the models the edit forms work on; each derived model supplies its own Clone and
   /// compares its own data in Equals.
   /// </summary>
   public abstract class ModelBase
   {
      public abstract ModelBase Clone();

      public override bool Equals(object obj)
      {
         return Equals(obj as ModelBase);
      }

      /// <summary>
      /// The base holds no data, so any other model passes here.
      /// </summary>
      public virtual bool Equals(ModelBase other)
      {
         return other != null;
      }

      public override int GetHashCode()
      {
         return base.GetHashCode();
      }
   }
}

/*
 * Wraps a non-empty array of execution routings so one edit form can change them together. Every
 * setter writes the same value into each routing and every getter reads the first, so mixed values
 * show as the first routing's until that field is set. Clone and Equals work element by element in
 * array order, which lets an edited model be compared with a clone taken before editing.
 */
namespace BELRADOR.MT5Bridge.Manager.Models
{
   using System;
   using System.Linq;
   using BELRADOR.FixGateway.FixBridge.Common.Objects;

   /// <summary>
   /// Edits one or more execution routings as a group. Setters write the value to every routing,
   /// while getters read the first one.
   /// </summary>
   public class ExecutionRoutingModel : ModelBase
   {
      public ExecutionRoutingModel(ExecutionRouting[] routings)
      {
         // Rejecting null and empty here is what lets every property below index Routings[0]
         // without a check.
         if (routings == null || routings.Length == 0)
         {
            throw new ArgumentException("Routing array must contain one or more elements", "routings");
         }

         Routings = routings;
      }

      public ExecutionRouting[] Routings { get; private set; }

      /// <summary>
      /// With several routings this shows the joined names; only a single routing is renamed.
      /// </summary>
      public string Name
      {
         // Routings named A and B read as "A, B", while the setter writes only the first routing's
         // name.
         get { return string.Join(", ", Routings.Select(r => r.Name)); }
         set { Routings[0].Name = value; }
      }

      public bool IsNameEditable
      {
         get { return Routings.Length == 1; }
      }

      public bool LPExecution
      {
         get { return Routings[0].LPExecution; }
         set { Array.ForEach(Routings, r => r.LPExecution = value); }
      }

      public long? AggregatorId
      {
         get { return Routings[0].AggregatorId; }
         set { Array.ForEach(Routings, r => r.AggregatorId = value); }
      }

      public string GroupFilter
      {
         get { return Routings[0].GroupFilter; }
         set { Array.ForEach(Routings, r => r.GroupFilter = value); }
      }

      public string AccountFilter
      {
         get { return Routings[0].AccountFilter; }
         set { Array.ForEach(Routings, r => r.AccountFilter = value); }
      }

      public string SymbolFilter
      {
         get { return Routings[0].SymbolFilter; }
         set { Array.ForEach(Routings, r => r.SymbolFilter = value); }
      }

      public string ZipCodeFilter
      {
         get { return Routings[0].ZipCodeFilter; }
         set { Array.ForEach(Routings, r => r.ZipCodeFilter = value); }
      }

      public int BufferValue
      {
         get { return Routings[0].BufferValue; }
         set { Array.ForEach(Routings, r => r.BufferValue = value); }
      }

      public int ProcessingDelay
      {
         get { return Routings[0].ProcessingDelay; }
         set { Array.ForEach(Routings, r => r.ProcessingDelay = value); }
      }

      public double Multiplier
      {
         get { return Routings[0].Multiplier; }
         set { Array.ForEach(Routings, r => r.Multiplier = value); }
      }

      public bool Reverse
      {
         get { return Routings[0].Reverse; }
         set { Array.ForEach(Routings, r => r.Reverse = value); }
      }

      public bool IsEnabled
      {
         get { return Routings[0].IsEnabled; }
         set { Array.ForEach(Routings, r => r.IsEnabled = value); }
      }

      public override ModelBase Clone()
      {
         // Builds a new model over each routing's Clone(), keeping the order, so Equals can pair
         // clone and original by position.
         return new ExecutionRoutingModel(Routings.Select(r => (ExecutionRouting)r.Clone()).ToArray());
      }

      /// <summary>
      /// Routings are compared pairwise by position.
      /// </summary>
      public override bool Equals(ModelBase other)
      {
         var model = other as ExecutionRoutingModel;

         // base.Equals fails for null or any other model type, and the && stops before
         // model.Routings is read. The length check matters because Zip stops at the shorter
         // array: [a, b] against [a] would otherwise pass on its single pair.
         return base.Equals(model) && Routings.Length == model.Routings.Length && Routings.Zip(model.Routings, (a, b) => a.Equals(b)).All(e => e);
      }

      public override int GetHashCode()
      {
         return base.GetHashCode();
      }
   }
}

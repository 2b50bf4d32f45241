/*
 * Passes a property-changed notification to the common library's Notify. Notify reads the property
 * name and owner from the expression and skips a null handler.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using CommonPropertyChangedEventHandlerExtensions = BELRADOR.FreedomBridge.Common.Extensions.PropertyChangedEventHandlerExtensions;

namespace BELRADOR.FixGateway.FixBridge.Common.Extensions
{
    public static class PropertyChangedEventHandlerExtensions
    {
        public static void Notify<T>(this PropertyChangedEventHandler handler, Expression<Func<T>> property)
        {
            CommonPropertyChangedEventHandlerExtensions.Notify(handler, property);
        }
    }
}

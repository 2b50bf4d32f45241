using System;
using System.ComponentModel;
using System.Linq.Expressions;

namespace BELRADOR.FreedomBridge.Common.Extensions
{
    public static class PropertyChangedEventHandlerExtensions
    {
        /// <summary>
        /// Raises the handler for the property that the expression reads, with the property's owner
        /// as sender. A null handler (no subscribers) does nothing.
        /// </summary>
        public static void Notify<T>(this PropertyChangedEventHandler handler, Expression<Func<T>> property)
        {
            if (handler == null)
            {
                return;
            }

            var member = (MemberExpression)property.Body;
            var sender = ((ConstantExpression)member.Expression).Value;
            handler(sender, new PropertyChangedEventArgs(member.Member.Name));
        }
    }
}

/*
 * Gives an assembly's product name from its AssemblyProduct attribute, or its simple name when
 * that attribute is absent.
 */
using System.Reflection;

namespace BELRADOR.FreedomBridge.Common.Extensions
{
    public static class AssemblyExtensions
    {
        public static string Product(this Assembly assembly)
        {
            var attribute = (AssemblyProductAttribute)assembly.GetCustomAttribute(typeof(AssemblyProductAttribute));
            return attribute == null ? assembly.GetName().Name : attribute.Product;
        }
    }
}

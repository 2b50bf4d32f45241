// Stand-in for the trading-bridge server (see README): the settings and data files that the person
// running the stand-in writes, and the plain XML reader that fills the contracts' own objects from
// them. An element names a type and its attributes name the type's properties; child elements
// named after a list's item type fill that list; a child element named after a property fills it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using MT5Objects = BELRADOR.FixGateway.FixBridge.Common.Objects;
using FreedomObjects = BELRADOR.FreedomBridge.Common.Objects;
using ManagerObject = BELRADOR.FixGateway.FixBridge.Common.Objects.Manager;
using GatewayState = BELRADOR.FixGateway.FixBridge.Common.Enums.GatewayState;

namespace BELRADOR.BridgeServer
{
    /// <summary>
    /// BridgeServer.settings.xml: &lt;BridgeServerSettings IsDemoReadOnly="false" GatewayState="Started"&gt;
    /// with &lt;User Login="..." Password="..."/&gt; (both servers) and &lt;Manager UserName="..."
    /// Password="..." Rights="Admin" BuiltIn="true"/&gt; (the MT5 gateway's managers, who log in too).
    /// </summary>
    public sealed class BridgeServerSettings
    {
        public bool IsDemoReadOnly { get; set; }
        public GatewayState GatewayState { get; set; }
        public User[] Users { get; set; }
        public ManagerObject[] Managers { get; set; }

        public BridgeServerSettings()
        {
            GatewayState = GatewayState.Started;
        }
    }

    public sealed class User
    {
        public string Login { get; set; }
        public string Password { get; set; }
    }

    /// <summary>
    /// A group of the trading platform behind the bridge, with its symbols and accounts
    /// (comma-separated in the file).
    /// </summary>
    public sealed class Group
    {
        public string Name { get; set; }
        public string[] Symbols { get; set; }
        public string[] Accounts { get; set; }
    }

    /// <summary>
    /// BridgeServer.data.xml: &lt;BridgeServerData&gt; with a &lt;Freedom&gt; and an &lt;MT5&gt;
    /// element, each holding rows named after the contract's types.
    /// </summary>
    public sealed class BridgeServerData
    {
        public FreedomData Freedom { get; set; }
        public MT5Data MT5 { get; set; }

        public BridgeServerData()
        {
            Freedom = new FreedomData();
            MT5 = new MT5Data();
        }
    }

    public sealed class FreedomData
    {
        public FreedomObjects.TradeHistoryItem[] TradeHistoryItems { get; set; }
        public FreedomObjects.ExposureReport[] ExposureReports { get; set; }
        public FreedomObjects.FixLogItem[] FixLogItems { get; set; }
        public FreedomObjects.RiskManagementLogItem[] RiskManagementLogItems { get; set; }
        public FreedomObjects.ReconciliationLogItem[] ReconciliationLogItems { get; set; }
        public FreedomObjects.ImportOrder[] ImportOrders { get; set; }
        public Group[] Groups { get; set; }
    }

    public sealed class MT5Data
    {
        public MT5Objects.TradeHistoryItem[] TradeHistoryItems { get; set; }
        public MT5Objects.ExposureItem[] ExposureItems { get; set; }
        public FreedomObjects.FixLogItem[] FixLogItems { get; set; }
        public FreedomObjects.RiskManagementLogItem[] RiskManagementLogItems { get; set; }
        public MT5Objects.MT5Symbol[] MT5Symbols { get; set; }
        public Group[] Groups { get; set; }
    }

    internal static class XmlObjectReader
    {
        /// <summary>
        /// Reads the file's root element into a new T; a missing file or a null path gives an
        /// empty T.
        /// </summary>
        internal static T ReadFile<T>(string path) where T : new()
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                return Fill(new T());

            return (T)Read(XDocument.Load(path).Root, typeof(T));
        }

        internal static object Read(XElement element, Type type)
        {
            object obj = Activator.CreateInstance(type);

            foreach (XAttribute attribute in element.Attributes().Where(a => !a.IsNamespaceDeclaration))
            {
                var property = type.GetProperty(attribute.Name.LocalName);
                if (property == null || !property.CanWrite)
                    throw new FormatException(string.Format("{0} has no property {1}.", type.Name, attribute.Name.LocalName));

                property.SetValue(obj, Parse(attribute.Value, property.PropertyType), null);
            }

            foreach (var elements in element.Elements().GroupBy(e => e.Name.LocalName))
            {
                var property = type.GetProperty(elements.Key);
                if (property != null && ItemType(property.PropertyType) == null)
                {
                    property.SetValue(obj, Read(elements.First(), property.PropertyType), null);
                    continue;
                }

                property = type.GetProperties().FirstOrDefault(p => p.CanWrite && ItemType(p.PropertyType) != null && ItemType(p.PropertyType).Name == elements.Key);
                if (property == null)
                    throw new FormatException(string.Format("{0} holds no {1}.", type.Name, elements.Key));

                Type itemType = ItemType(property.PropertyType);
                var items = elements.Select(e => Read(e, itemType)).ToArray();
                property.SetValue(obj, MakeList(property.PropertyType, items), null);
            }

            return Fill(obj);
        }

        /// <summary>
        /// A list that the file leaves out is empty, never null.
        /// </summary>
        internal static T Fill<T>(T obj)
        {
            foreach (var property in obj.GetType().GetProperties().Where(p => p.CanWrite && p.PropertyType != typeof(string) && ItemType(p.PropertyType) != null))
            {
                if (property.GetValue(obj, null) == null)
                    property.SetValue(obj, MakeList(property.PropertyType, new object[0]), null);
            }

            return obj;
        }

        private static object MakeList(Type type, object[] items)
        {
            var array = Array.CreateInstance(ItemType(type), items.Length);
            items.CopyTo(array, 0);
            return type.IsArray || type.IsInterface ? array : Activator.CreateInstance(type, array);
        }

        private static Type ItemType(Type type)
        {
            if (type == typeof(string))
                return null;
            if (type.IsArray)
                return type.GetElementType();
            if (type.IsGenericType && (type.GetGenericTypeDefinition() == typeof(IEnumerable<>) || type.GetGenericTypeDefinition() == typeof(List<>)))
                return type.GetGenericArguments()[0];
            return null;
        }

        private static object Parse(string text, Type type)
        {
            Type underlying = Nullable.GetUnderlyingType(type);
            if (underlying != null)
                return text.Length == 0 ? null : Parse(text, underlying);
            if (type == typeof(string))
                return text;
            if (type == typeof(string[]))
                return text.Split(',').Select(s => s.Trim()).Where(s => s.Length > 0).ToArray();
            if (type.IsEnum)
                return Enum.Parse(type, text);
            if (type == typeof(DateTime))
                return DateTime.Parse(text, CultureInfo.InvariantCulture);
            if (type == typeof(TimeSpan))
                return TimeSpan.Parse(text, CultureInfo.InvariantCulture);
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }
    }
}

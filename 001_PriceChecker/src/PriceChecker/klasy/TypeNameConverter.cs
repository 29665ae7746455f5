using System;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;

namespace PriceChecker
{
    /// <summary>
    /// Binder dla BinaryFormatter: typy programu (PriceChecker.*) zapisane w plikach .mea / .rpo i w mea.db pod inną nazwą
    /// zestawu (np. starszej wersji) są szukane w bieżącym zestawie.
    /// </summary>
    public class TypeNameConverter : SerializationBinder
    {
        public override Type BindToType(string assemblyName, string typeName)
        {
            string biezacy = typeof(TypeNameConverter).Assembly.FullName;
            typeName = Regex.Replace(typeName, @"(PriceChecker\.[\w\.]+), [^\]]+", "$1, " + biezacy);
            if (typeName.StartsWith("PriceChecker."))
            {
                return typeof(TypeNameConverter).Assembly.GetType(typeName);
            }
            return Type.GetType(typeName + ", " + assemblyName);
        }
    }
}

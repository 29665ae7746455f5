using System;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;

namespace PriceChecker
{
    /// <summary>
    /// Binder dla BinaryFormatter: typy programu (PriceChecker.*) zapisane w plikach .mea / .rpo i w mea.db pod inną nazwą
    /// zestawu (np. starszej wersji) są szukane w bieżącym zestawie. Poza nimi pliki zawierają tylko listy pozycji
    /// i zdjęcia pozycji; innego typu binder nie podaje, więc obcy plik nie tworzy żadnych innych obiektów.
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
            if (!Regex.IsMatch(typeName, @"^System\.(Collections\.Generic\.List`1\[\[(PriceChecker\.[\w\.]+|System\.Drawing\.Image), [^\]]+\]\]|Drawing\.(Image|Bitmap))$"))
                throw new SerializationException("Nieobsługiwany typ w pliku: " + typeName);
            return Type.GetType(typeName + ", " + assemblyName);
        }
    }
}

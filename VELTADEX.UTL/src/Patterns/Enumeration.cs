using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace VELTADEX.Patterns
{
    /// <summary>
    /// Base dos enumerados "inteligentes": cada valor é um campo estático público da classe
    /// derivada, com o seu número (Value) e o nome a mostrar (Name); ordenam-se pelo número.
    /// </summary>
    public abstract class Enumeration : IComparable
    {
        public int Value { get; }

        public string Name { get; }

        protected Enumeration(int value, string name)
        {
            Value = value;
            Name = name;
        }

        public override string ToString() => Name;

        public int CompareTo(object other) => Value.CompareTo(((Enumeration)other).Value);

        public static IEnumerable<T> GetAll<T>() where T : Enumeration =>
            typeof(T).GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly)
                .Where(f => f.FieldType == typeof(T))
                .Select(f => (T)f.GetValue(null));

        /// <summary>
        /// O valor com o número dado; null quando não há nenhum.
        /// </summary>
        public static T FromValue<T>(long value) where T : Enumeration =>
            GetAll<T>().FirstOrDefault(x => x.Value == value);

        public static explicit operator int(Enumeration value) => value.Value;
    }
}

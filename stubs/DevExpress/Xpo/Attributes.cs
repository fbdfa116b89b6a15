// Stand-in for DevExpress.Xpo (persistent class attributes): Key, Size, Association and Indexed as the persistent classes use them.
using System;

namespace DevExpress.Xpo
{
    /// <summary>The property that is the row's key column.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class KeyAttribute : Attribute
    {
        public KeyAttribute()
        {
        }

        public KeyAttribute(bool autoGenerate)
        {
            AutoGenerate = autoGenerate;
        }

        public bool AutoGenerate { get; }
    }

    /// <summary>The width of a string column.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class SizeAttribute : Attribute
    {
        public SizeAttribute(int size)
        {
            Size = size;
        }

        public int Size { get; }
    }

    /// <summary>
    /// Pairs a reference property with a collection property of the same name: the reference's column
    /// holds the owner's key, and GetCollection loads the rows whose column equals it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class AssociationAttribute : Attribute
    {
        public AssociationAttribute(string name)
        {
            Name = name;
        }

        public AssociationAttribute(string name, Type elementType)
        {
            Name = name;
            ElementType = elementType;
        }

        public string Name { get; }

        public Type ElementType { get; }
    }

    /// <summary>An index over the property and the additional fields (kept by the schema, not here).</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class IndexedAttribute : Attribute
    {
        public IndexedAttribute(string additionalFields)
        {
            AdditionalFields = additionalFields;
        }

        public string AdditionalFields { get; }

        public string Name { get; set; }
    }
}

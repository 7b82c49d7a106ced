// Part of the AssetsTools.NET stand-in (see AssetsTools.NET.csproj).
using System.Collections.Generic;
using System.Linq;

namespace AssetsTools.NET
{
    /// <summary>A field of an object as its type tree reads it: a string's text, or child fields.</summary>
    public class AssetTypeValueField
    {
        internal string FieldName;
        internal readonly List<AssetTypeValueField> Children = new List<AssetTypeValueField>();

        public string AsString { get; internal set; }

        /// <summary>The child field of that name; a name that is not there throws.</summary>
        public AssetTypeValueField this[string name] =>
            Children.FirstOrDefault(c => c.FieldName == name) ?? throw new KeyNotFoundException("No field named '" + name + "' in '" + FieldName + "'.");
    }
}

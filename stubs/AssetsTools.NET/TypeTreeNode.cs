// Part of the AssetsTools.NET stand-in (see AssetsTools.NET.csproj).
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace AssetsTools.NET
{
    /// <summary>A node of a type tree, with its children, and the reading of a value by it.</summary>
    class TypeTreeNode
    {
        // Unity's common string table: a name offset with bit 31 set points into it.
        const string CommonStrings =
            "AABB\0AnimationClip\0AnimationCurve\0AnimationState\0Array\0Base\0BitField\0bitset\0bool\0char\0" +
            "ColorRGBA\0Component\0data\0deque\0double\0dynamic_array\0FastPropertyName\0first\0float\0Font\0" +
            "GameObject\0Generic Mono\0GradientNEW\0GUID\0GUIStyle\0int\0list\0long long\0map\0Matrix4x4f\0" +
            "MdFour\0MonoBehaviour\0MonoScript\0m_ByteSize\0m_Curve\0m_EditorClassIdentifier\0" +
            "m_EditorHideFlags\0m_Enabled\0m_ExtensionPtr\0m_GameObject\0m_Index\0m_IsArray\0m_IsStatic\0" +
            "m_MetaFlag\0m_Name\0m_ObjectHideFlags\0m_PrefabInternal\0m_PrefabParentObject\0m_Script\0" +
            "m_StaticEditorFlags\0m_Type\0m_Version\0Object\0pair\0PPtr<Component>\0PPtr<GameObject>\0" +
            "PPtr<Material>\0PPtr<MonoBehaviour>\0PPtr<MonoScript>\0PPtr<Object>\0PPtr<Prefab>\0" +
            "PPtr<Sprite>\0PPtr<TextAsset>\0PPtr<Texture>\0PPtr<Texture2D>\0PPtr<Transform>\0Prefab\0" +
            "Quaternionf\0Rectf\0RectInt\0RectOffset\0second\0set\0short\0size\0SInt16\0SInt32\0SInt64\0" +
            "SInt8\0staticvector\0string\0TextAsset\0TextMesh\0Texture\0Texture2D\0Transform\0TypelessData\0" +
            "UInt16\0UInt32\0UInt64\0UInt8\0unsigned int\0unsigned long long\0unsigned short\0vector\0" +
            "Vector2f\0Vector3f\0Vector4f\0m_ScriptingClassIdentifier\0Gradient\0Type*\0int2_storage\0" +
            "int3_storage\0BoundsInt\0m_CorrespondingSourceObject\0m_PrefabInstance\0m_PrefabAsset\0" +
            "FileSize\0Hash128\0";

        public int ClassId;
        public string Type, Name;
        public int ByteSize;
        public bool IsArray, AlignAfter;
        public readonly List<TypeTreeNode> Children = new List<TypeTreeNode>();

        /// <summary>Reads a type tree blob; nodes come depth first, their level giving the nesting.</summary>
        public static TypeTreeNode ReadTree(ByteReader r, int classId)
        {
            int count = r.I32(), stringsSize = r.I32();
            int strings = r.Pos + count * 32;
            var path = new List<TypeTreeNode>();
            for (int i = 0; i < count; i++)
            {
                r.U16();
                int level = r.U8();
                var node = new TypeTreeNode { ClassId = classId, IsArray = (r.U8() & 1) != 0 };
                node.Type = NameAt(r.Data, strings, r.U32());
                node.Name = NameAt(r.Data, strings, r.U32());
                node.ByteSize = r.I32();
                r.I32();
                node.AlignAfter = (r.I32() & 0x4000) != 0;
                r.Pos += 8;
                if (level > 0) path[level - 1].Children.Add(node);
                if (path.Count > level) path.RemoveRange(level, path.Count - level);
                path.Add(node);
            }
            r.Pos = strings + stringsSize;
            return path[0];
        }

        static string NameAt(byte[] data, int strings, uint offset)
        {
            if ((offset & 0x80000000) == 0) return new ByteReader(data, strings + (int)offset, false).CString();
            int start = (int)(offset & 0x7FFFFFFF);
            return CommonStrings.Substring(start, CommonStrings.IndexOf('\0', start) - start);
        }

        /// <summary>Reads this node's value at the reader's position; alignment counts from origin.</summary>
        public AssetTypeValueField Read(ByteReader r, int origin)
        {
            var field = new AssetTypeValueField { FieldName = Name };
            if (Type == "string")
            {
                field.AsString = Encoding.UTF8.GetString(r.Bytes(r.I32()));
                if (Children.Any(c => c.AlignAfter)) r.Align(4, origin);
            }
            else if (IsArray)
            {
                int count = r.I32();
                var element = Children[1];
                // Arrays of plain numbers (such as image data) are skipped, not kept.
                if (element.Children.Count == 0 && element.ByteSize > 0) r.Pos += count * element.ByteSize;
                else for (int i = 0; i < count; i++) field.Children.Add(element.Read(r, origin));
            }
            else if (Children.Count == 0)
            {
                // A number field is only skipped here, so it holds no value, while AssetsTools.NET
                // reads it and gives it through accessors such as AsInt.
                r.Pos += ByteSize;
            }
            else
            {
                foreach (var child in Children) field.Children.Add(child.Read(r, origin));
            }
            if (AlignAfter) r.Align(4, origin);
            return field;
        }
    }
}

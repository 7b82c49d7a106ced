#!/usr/bin/python3
"""Stand-in game: writes an install folder of the game this installer patches, to try the install on.

Usage: /usr/bin/python3 stubs/make_game.py FOLDER   (needs Debian's python3-lz4)

Writes FOLDER/DaveTheDiver.exe (614400 bytes of filler) and, under
DaveTheDiver_Data/StreamingAssets/aa/StandaloneWindows64/, the bundles that ReplaceList in
src/Form1.cs names: UnityFS format 8, LZ4-compressed, each holding one serialized file (the CAB name
ReplaceList gives; format 22, type trees) with a TextAsset per ReplaceList entry at the path id its
.dat name carries, holding the game's own text, and one TextAsset that the patch does not list
("OtherText", path id 1).
"""
import os, re, struct, sys
import lz4.block

HERE = os.path.dirname(os.path.abspath(__file__))
ENTRY = re.compile(r'AssetName\s*=\s*"([^"]*)",\s*ResourcesFile\s*=\s*"([^"]*)",'
                   r'\s*RawDatFile\s*=\s*"[^"]*?-(-?\d+)\.dat",\s*Unity3DBundle\s*=\s*"([^"]*)"')
UNITY = b"2022.3.10f1\0"
# Unity's common string table offsets (bit 31 set); m_Script is named from the tree's own strings.
COMMON = {"TextAsset": 847, "Base": 55, "string": 840, "m_Name": 427, "Array": 49, "int": 222,
          "size": 795, "char": 81, "data": 106}
TREE = [(0, 0, "TextAsset", "Base", -1, 0)]
for field in ("m_Name", "m_Script"):
    TREE += [(1, 0, "string", field, -1, 0), (2, 1, "Array", "Array", -1, 0x4000),
             (3, 0, "int", "size", 4, 0), (3, 0, "char", "data", 1, 0)]


def pad(data, n):
    return data + b"\0" * (-len(data) % n)


def text_asset(name, script):
    out = b""
    for text in (name, script):
        raw = text.encode()
        out = pad(out + struct.pack("<i", len(raw)) + raw, 4)
    return out


def type_tree():
    local, nodes = b"", b""
    for i, (level, flags, type_name, name, size, meta) in enumerate(TREE):
        offsets = []
        for s in (type_name, name):
            if s in COMMON:
                offsets.append(COMMON[s] | 0x80000000)
            else:
                offsets.append(len(local))
                local += s.encode() + b"\0"
        nodes += struct.pack("<HBBIIiiiQ", 1, level, flags, offsets[0], offsets[1], size, i, meta, 0)
    return struct.pack("<ii", len(TREE), len(local)) + nodes + local


def serialized_file(objects):
    meta = UNITY + struct.pack("<iB", 19, 1)
    meta += struct.pack("<iiBh", 1, 49, 0, -1) + b"\0" * 16 + type_tree() + struct.pack("<i", 0)
    meta += struct.pack("<i", len(objects))
    body, table = b"", []
    for path_id, data in objects:
        body = pad(body, 8)
        table.append((path_id, len(body), len(data)))
        body += data
    for path_id, start, size in table:
        meta = meta + b"\0" * (-(48 + len(meta)) % 4)
        meta += struct.pack("<qqIi", path_id, start, size, 0)
    meta += struct.pack("<iii", 0, 0, 0) + b"\0"
    data_offset = 48 + len(meta) + (-(48 + len(meta)) % 16)
    header = struct.pack(">IIIIB3xIqqq", 0, 0, 22, 0, 0, len(meta), data_offset + len(body), data_offset, 0)
    return pad(header + meta, 16) + body


def bundle(cab, data):
    blocks, info = b"", b"\0" * 16
    chunks = [data[i:i + 0x20000] for i in range(0, len(data), 0x20000)]
    info += struct.pack(">i", len(chunks))
    for chunk in chunks:
        packed = lz4.block.compress(chunk, store_size=False)
        info += struct.pack(">IIH", len(chunk), len(packed), 2)
        blocks += packed
    info += struct.pack(">iqqI", 1, 0, len(data), 4) + cab.encode() + b"\0"
    packed_info = lz4.block.compress(info, mode="high_compression", store_size=False)
    head = b"UnityFS\0" + struct.pack(">I", 8) + b"5.x.x\0" + UNITY
    start = len(head) + 20 + (-(len(head) + 20) % 16)
    before_blocks = pad(b"\0" * start + packed_info, 16)
    flags = 3 | 0x40 | 0x200
    head += struct.pack(">qIII", len(before_blocks) + len(blocks), len(packed_info), len(info), flags)
    return pad(pad(head, 16) + packed_info, 16) + blocks


def main(folder):
    source = open(os.path.join(HERE, "..", "src", "Form1.cs"), encoding="utf-8").read()
    bundles = {}
    for name, cab, path_id, bundle_name in ENTRY.findall(source):
        bundles.setdefault((bundle_name, cab), []).append((int(path_id), text_asset(name, name + ": the game's own text")))
    out = os.path.join(folder, "DaveTheDiver_Data", "StreamingAssets", "aa", "StandaloneWindows64")
    os.makedirs(out, exist_ok=True)
    with open(os.path.join(folder, "DaveTheDiver.exe"), "wb") as exe:
        exe.write(b"MZ" + b"\0" * (614400 - 2))
    for (bundle_name, cab), objects in bundles.items():
        objects.append((1, text_asset("OtherText", "Text the patch does not list.")))
        with open(os.path.join(out, bundle_name), "wb") as f:
            f.write(bundle(cab, serialized_file(sorted(objects))))


if __name__ == "__main__":
    main(sys.argv[1])

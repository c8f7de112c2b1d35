/*
 * Holds the option enums for mesh and texture baking: packing algorithm, log level, lightmap
 * handling, output target and validation depth. None of them sets explicit values, so each numbers
 * its members from 0 in declaration order. For example, MB2_LogLevel runs from none = 0 to trace =
 * 5.
 */
using UnityEngine;

namespace DigitalOpus.MB.Core
{
    public enum MB2_PackingAlgorithmEnum
    {
        UnitysPackTextures,
        MeshBakerTexturePacker,
        MeshBakerTexturePacker_Fast,
        MeshBakerTexturePacker_Horizontal,
        MeshBakerTexturePacker_Vertical
    }

    public enum MB2_LogLevel
    {
        none,
        error,
        warn,
        info,
        debug,
        trace
    }

    public enum MB2_LightmapOptions
    {
        preserve_current_lightmapping,
        ignore_UV2,
        copy_UV2_unchanged,
        generate_new_UV2_layout,
        copy_UV2_unchanged_to_separate_rects
    }

    public enum MB2_OutputOptions
    {
        bakeIntoSceneObject,
        bakeMeshAssetsInPlace,
        bakeIntoPrefab
    }

    public enum MB2_ValidationLevel
    {
        none,
        quick,
        robust
    }
}

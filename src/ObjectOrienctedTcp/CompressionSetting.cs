/*
 * Serializable message whose flag the receiving client adopts for later decoding.
 */
using System;

namespace ObjectOrienctedTcp
{
    [Serializable]
    class CompressionSetting
    {
        public bool UseCompression;
    }
}

/*
 * An immutable pair of unsigned bounds, set once by the constructor, that CyConst uses for its
 * validation limits.
 */
using System.Diagnostics;

namespace pelnetec.Utils
{
    [DebuggerDisplay("Min={Min} Max={Max}")]
    public class CyRange
    {
        private readonly uint m_min;
        private readonly uint m_max;

        public CyRange(uint min, uint max)
        {
            m_min = min;
            m_max = max;
        }

        public uint Min { get { return m_min; } }
        public uint Max { get { return m_max; } }
    }

}

// Stand-in for Unity: Grid and GridLayout, a rectangular cell layout on the object's transform.
// Cell coordinates are swizzled into the grid's local axes (XZY lays the cell's x and y on the
// ground plane and its z upwards), scaled by cell size plus gap, and then taken to world space.
namespace UnityEngine
{
    public class GridLayout : Behaviour
    {
        public enum CellSwizzle
        {
            XYZ,
            XZY,
            YXZ,
            YZX,
            ZXY,
            ZYX
        }

        [SerializeField] private Vector3 _cellSize = new Vector3(1f, 1f, 0f);
        [SerializeField] private Vector3 _cellGap = Vector3.zero;
        [SerializeField] private CellSwizzle _cellSwizzle = CellSwizzle.XYZ;

        public Vector3 cellSize
        {
            get => _cellSize;
            set => _cellSize = value;
        }

        public Vector3 cellGap
        {
            get => _cellGap;
            set => _cellGap = value;
        }

        public CellSwizzle cellSwizzle
        {
            get => _cellSwizzle;
            set => _cellSwizzle = value;
        }

        public Vector3 CellToLocal(Vector3Int cellPosition)
        {
            return CellToLocalInterpolated(cellPosition);
        }

        public Vector3 CellToLocalInterpolated(Vector3 cellPosition)
        {
            Vector3 step = _cellSize + _cellGap;
            return Swizzle(_cellSwizzle, Vector3.Scale(cellPosition, step));
        }

        public Vector3 CellToWorld(Vector3Int cellPosition)
        {
            return transform.TransformPoint(CellToLocal(cellPosition));
        }

        public Vector3Int LocalToCell(Vector3 localPosition)
        {
            Vector3 step = _cellSize + _cellGap;
            Vector3 p = InverseSwizzle(_cellSwizzle, localPosition);
            return new Vector3Int(Cell(p.x, step.x), Cell(p.y, step.y), Cell(p.z, step.z));
        }

        public Vector3Int WorldToCell(Vector3 worldPosition)
        {
            return LocalToCell(transform.InverseTransformPoint(worldPosition));
        }

        /// <summary>A zero step (Unity's default z cell size) puts every position in cell 0.</summary>
        private static int Cell(float value, float step)
        {
            return step == 0f ? 0 : Mathf.FloorToInt(value / step);
        }

        public static Vector3 Swizzle(CellSwizzle swizzle, Vector3 position)
        {
            switch (swizzle)
            {
                case CellSwizzle.XZY: return new Vector3(position.x, position.z, position.y);
                case CellSwizzle.YXZ: return new Vector3(position.y, position.x, position.z);
                case CellSwizzle.YZX: return new Vector3(position.y, position.z, position.x);
                case CellSwizzle.ZXY: return new Vector3(position.z, position.x, position.y);
                case CellSwizzle.ZYX: return new Vector3(position.z, position.y, position.x);
                default: return position;
            }
        }

        public static Vector3 InverseSwizzle(CellSwizzle swizzle, Vector3 position)
        {
            switch (swizzle)
            {
                case CellSwizzle.XZY: return new Vector3(position.x, position.z, position.y);
                case CellSwizzle.YXZ: return new Vector3(position.y, position.x, position.z);
                case CellSwizzle.YZX: return new Vector3(position.z, position.x, position.y);
                case CellSwizzle.ZXY: return new Vector3(position.y, position.z, position.x);
                case CellSwizzle.ZYX: return new Vector3(position.z, position.y, position.x);
                default: return position;
            }
        }
    }

    public class Grid : GridLayout
    {
        /// <summary>The centre of a cell: its corner plus half a cell along each of its axes.</summary>
        public Vector3 GetCellCenterLocal(Vector3Int position)
        {
            return CellToLocalInterpolated(new Vector3(position.x + 0.5f, position.y + 0.5f, position.z + 0.5f))
                   - Swizzle(cellSwizzle, Vector3.Scale(new Vector3(0.5f, 0.5f, 0.5f), cellGap));
        }

        public Vector3 GetCellCenterWorld(Vector3Int position)
        {
            return transform.TransformPoint(GetCellCenterLocal(position));
        }
    }
}

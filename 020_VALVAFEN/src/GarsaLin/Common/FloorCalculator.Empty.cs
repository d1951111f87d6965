using VALVAFEN.ACSystem;
using VALVAFEN.Common;
using VALVAFEN.ModelView;

namespace GarsaLin.Common
{
    public partial class FloorCalculator
    {
    }
}

/*
 * Declares a public class that has no fields, properties or methods.
 */
using VALVAFEN.Project;
using NPOI.SS.UserModel;

namespace VALVAFEN.Project
{
    public class ViewSet
    {

    }


}

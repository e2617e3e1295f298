// Namespaces that files of this part import but that hold no type any more.
namespace KVKK.Objects.Domain.DataGrid { }
namespace KVKK.Lib.ExceptionModel { }

// Namespaces that files of this part import but that hold no type any more.
namespace KVKK.Componenets.Common { }

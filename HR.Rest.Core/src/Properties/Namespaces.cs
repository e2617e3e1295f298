// Imported by FilterDtoQueryBuilder; holds none of the types it uses.
namespace HR.Rest.Core.Providers { }

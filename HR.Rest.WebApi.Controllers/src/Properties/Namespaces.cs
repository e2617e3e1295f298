// The 4 Debit controllers call Url.GetLink without importing Ploeh.Hyprlinkr; the namespaces below
// are imported by controllers but hold none of the types they use.
global using Ploeh.Hyprlinkr;

namespace HR.Rest.Core.Annotations { }
namespace HR.Rest.Core.Constants { }
namespace HR.Rest.Validator.General { }
namespace HR.Rest.Validators.Employee { }
namespace HR.Rest.WebApi.Extensions { }

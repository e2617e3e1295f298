#pragma warning disable 1591

namespace AspNetCore
{
}
#pragma warning restore 1591

/*
 * Wraps a single 64-bit token value; a new instance holds 0.
 */
namespace OBLELIN.SubcenterDeploy.Sdk.Model
{
    public class Info_110269
    {
        public long nToken { get; set; }
    }
}

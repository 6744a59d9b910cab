/*
 * Carries one 64-bit token; being a class, assigned copies share one instance.
 */
namespace OBLELIN.SubcenterDeploy.Sdk.Model
{
    public class Info_110270
    {
        public long nToken { get; set; }
    }
}

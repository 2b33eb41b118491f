/*
 * An ABP module that configures nothing of its own.
 */
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.Face;

public class FaceDomainModule : AbpModule
{
}

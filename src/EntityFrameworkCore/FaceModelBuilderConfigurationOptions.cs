/*
 * Options carrying the table prefix and schema for ConfigureFace. The defaults are an empty prefix
 * and a null schema, but ConfigureFace passes FaceDbProperties values explicitly.
 */
using Zalvotia.Ics.Face.Authorizations;
using Zalvotia.Ics.Face.Clients;
using Zalvotia.Ics.Face.Records;
using Volo.Abp.EntityFrameworkCore.Modeling;

namespace Zalvotia.Ics.Face.EntityFrameworkCore;

public class FaceModelBuilderConfigurationOptions : AbpModelBuilderConfigurationOptions
{
    public FaceModelBuilderConfigurationOptions(
        string tablePrefix = "",
        string? schema = null)
        : base(
            tablePrefix,
            schema)
    {
    }
}

// Stand-in for AbpModelBuilderConfigurationOptions of Volo.Abp.EntityFrameworkCore, which is not
// served here.
namespace Volo.Abp.EntityFrameworkCore.Modeling;

public class AbpModelBuilderConfigurationOptions
{
    public AbpModelBuilderConfigurationOptions(string tablePrefix, string schema)
    {
        TablePrefix = tablePrefix;
        Schema = schema;
    }

    public string TablePrefix { get; set; }

    public string Schema { get; set; }
}

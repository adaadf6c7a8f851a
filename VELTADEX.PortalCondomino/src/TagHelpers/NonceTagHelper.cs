/*
 * For script and style tags that carry asp-add-nonce, this adds a nonce attribute whose value
 * comes from the injected NonceProvider.
 */
using VELTADEX.PortalCondomino.Helpers;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace VELTADEX.PortalCondomino.TagHelpers;

[HtmlTargetElement("script", Attributes = "asp-add-nonce")]
[HtmlTargetElement("style", Attributes = "asp-add-nonce")]
public class NonceTagHelper : TagHelper
{
    private readonly NonceProvider _nonceProvider;

    public NonceTagHelper(NonceProvider nonceProvider)
    {
        _nonceProvider = nonceProvider;
    }

    [HtmlAttributeName("asp-add-nonce")]
    public bool AddNonce { get; set; }

    public override void Process(TagHelperContext context, TagHelperOutput output)
    {
        // When the flag is false, the tag is written without any nonce.
        if (AddNonce)
        {
            output.Attributes.Add("nonce", _nonceProvider.GetNonce());
        }
    }
}

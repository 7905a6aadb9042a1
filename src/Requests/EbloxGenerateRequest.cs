/*
 * Describes a block-based layout to generate. It sets an overall width, body color, default font
 * and colors and a responsive flag, then a grid of container rows; each row holds containers, and
 * each container holds rows of content blocks. Borders, column widths and social buttons are small
 * nested settings classes reused across these levels. Everything is plain settable data with no
 * validation here.
 */
namespace SelleVik.Zaldator.Api.Client.Requests
{
    public class EbloxGenerateRequest
    {
        /// <summary>
        /// Width of one block column paired with a unit string; nothing here constrains which units
        /// are allowed.
        /// </summary>
        public class ColumnSettings
        {
            public decimal Width { get; set; }
            public string WidthUnit { get; set; }
        }

        /// <summary>
        /// One border edge as an integer width and a color string, reused for blocks, container
        /// rows and link buttons.
        /// </summary>
        public class BorderSettings
        {
            public int Width { get; set; }
            public string Color { get; set; }
        }

        /// <summary>
        /// One social network button: whether it is checked and the page it links to.
        /// </summary>
        public class SocialButton
        {
            public bool Checked { get; set; }
            public string PageHref { get; set; }
        }

        /// <summary>
        /// Seven fixed social networks with one SocialButton each; any of them may be left null.
        /// </summary>
        public class SocialButtons
        {
            public SocialButton Vk { get; set; }
            public SocialButton Odnoklassniki { get; set; }
            public SocialButton Twitter { get; set; }
            public SocialButton Facebook { get; set; }
            public SocialButton YouTube { get; set; }
            public SocialButton Instagram { get; set; }
            public SocialButton Pinterest { get; set; }
        }

        /// <summary>
        /// One content cell. Its kind is chosen by independent Is* flags that nothing here makes
        /// mutually exclusive. The content fields for each kind (text, link button, image, video,
        /// separator, social buttons, raw HTML) carry its data, while font, colors, padding,
        /// borders, alignment and line height apply to every kind.
        /// </summary>
        public class Block
        {
            /// <summary>
            /// Number of columns this cell spans.
            /// </summary>
            public int Colspan { get; set; }
            public string Font { get; set; }
            public string TextColor { get; set; }
            public string BackgroundColor { get; set; }
            public int PaddingTop { get; set; }
            public int PaddingBottom { get; set; }
            public int PaddingLeft { get; set; }
            public int PaddingRight { get; set; }
            public BorderSettings BorderTop { get; set; }
            public BorderSettings BorderBottom { get; set; }
            public BorderSettings BorderLeft { get; set; }
            public BorderSettings BorderRight { get; set; }
            public bool IsEmpty { get; set; }
            public bool IsText { get; set; }
            public bool IsLinkButton { get; set; }
            public bool IsImage { get; set; }
            public bool IsVideo { get; set; }
            public bool IsSeparator { get; set; }
            public bool IsSocialButtons { get; set; }
            public bool IsHtml { get; set; }
            public string TextContent { get; set; }
            public string LinkButtonUrl { get; set; }
            public string LinkButtonColor { get; set; }
            public BorderSettings LinkButtonBorder { get; set; }
            public int LinkButtonBorderRadius { get; set; }
            public string LinkButtonContent { get; set; }
            public string ImageSrcUrl { get; set; }
            public string ImageHrefUrl { get; set; }
            public string ImageAltText { get; set; }
            public string VideoSrcUrl { get; set; }
            public bool VideoHasTitle { get; set; }
            public string VideoIconType { get; set; }
            public string VideoHrefUrl { get; set; }
            public string VideoAltText { get; set; }
            public string SeparatorColor { get; set; }
            public int SeparatorHeight { get; set; }
            public SocialButtons SocialButtons { get; set; }
            public string SocialButtonsSize { get; set; }
            public bool SocialButtonsHasOpacity { get; set; }
            public string SocialButtonsColor { get; set; }
            public string Html { get; set; }
            public string Align { get; set; }
            public string LineHeight { get; set; }
        }

        public class BlockRow
        {
            public Block[] Blocks { get; set; }
        }

        /// <summary>
        /// A container of fixed integer width with its block column settings and its rows of
        /// blocks.
        /// </summary>
        public class Container
        {
            public int Width { get; set; }
            public ColumnSettings[] BlockColumns { get; set; }
            public BlockRow[] BlockRows { get; set; }
        }

        /// <summary>
        /// One row of containers with a shared background and four borders; Colspans holds integer
        /// spans alongside the Containers array.
        /// </summary>
        public class ContainerRow
        {
            public int[] Colspans { get; set; }
            public Container[] Containers { get; set; }
            public string BackgroundColor { get; set; }
            public BorderSettings BorderTop { get; set; }
            public BorderSettings BorderBottom { get; set; }
            public BorderSettings BorderLeft { get; set; }
            public BorderSettings BorderRight { get; set; }
        }

        public int Width { get; set; }
        public string BodyColor { get; set; }
        public bool Responsive { get; set; }
        public string DefaultFont { get; set; }
        public string DefaultTextColor { get; set; }
        public string DefaultBlockBackgroundColor { get; set; }
        public ContainerRow[] ContainerRows { get; set; }
    }
}

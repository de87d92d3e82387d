// Replacement for the outside WUL.Forms.TextGlyphRelation enum: where a button's glyph sits against its text (values as System.Windows.Forms.TextImageRelation).
namespace WUL.Forms
{
    public enum TextGlyphRelation
    {
        Overlay = 0,
        GlyphAboveText = 4,
        TextBellowGlyph = 4,
    }
}

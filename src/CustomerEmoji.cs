public enum CustomerEmoji
{
    none,
    happy,
    angry,
    gift,
    conversation,
}

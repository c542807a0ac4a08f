/// <summary>
/// Distinguishes the two hurdle kinds: an ordinary hurdle and a house.
/// </summary>
public enum HurdleType{
    Normal,
    House
}

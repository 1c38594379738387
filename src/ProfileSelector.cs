/// <summary>
/// The profile selector.
/// </summary>
public class ProfileSelector : Panel<ProfileSelector>
{
}

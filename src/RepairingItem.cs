/// <summary>
/// Three-field record that SirvivalData stores as CurrentRepair; loading into an existing save
/// overwrites its fields in place.
/// </summary>
public class RepairingItem
{
    public string ID;
    public bool ReEquip;
    public bool Seen;
}

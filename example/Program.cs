// The host's part, as the game does it: load the save, put the music switch on a new GameObject,
// click it, and save again.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

if (args.Length == 0)
{
    Console.WriteLine("usage: dotnet run --project example -- FILE [CLICKS]");
    return 1;
}
string file = args[0];
// Clicks default to 1; int.Parse throws on an argument that is not a whole number.
int clicks = args.Length > 1 ? int.Parse(args[1]) : 1;
ProtoSerializer model = new ProtoSerializer();

SirvivalData save = new SirvivalData();
// Without a file the run starts from a default SirvivalData, so the switch starts off.
if (File.Exists(file))
{
    using (FileStream stream = File.OpenRead(file))
    {
        save = (SirvivalData)model.Deserialize(stream, null, typeof(SirvivalData));
    }
}
Console.WriteLine("loaded: MusicOn={0} totalCoins={1} PurchasedItems={2}",
    save.MusicOn, save.totalCoins, save.PurchasedItems == null ? 0 : save.PurchasedItems.Count);

Sprite onSprite = new Sprite();
Sprite offSprite = new Sprite();
SwitchToggle music = new GameObject().AddComponent<SwitchToggle>();
music.OnSprite = onSprite;
music.OffSprite = offSprite;
music.OnEnabled = new UnityEvent();
music.OnDisabled = new UnityEvent();
// The listeners copy each click's new state into save, and that is what the final write stores.
music.OnEnabled.AddListener(() => { save.MusicOn = true; Console.WriteLine("music on"); });
music.OnDisabled.AddListener(() => { save.MusicOn = false; Console.WriteLine("music off"); });
// Setting IsOn from code fires neither event, as SwitchToggleTests checks, so no music line prints
// here.
music.IsOn = save.MusicOn;

Image image = music.GetComponent<Image>();
for (int i = 0; i < clicks; i++)
{
    music.OnPointerClick(new PointerEventData());
    Console.WriteLine("click {0}: the switch shows the {1} sprite", i + 1, image.sprite == onSprite ? "on" : "off");
}

// File.Create truncates an existing file, so the old save is replaced rather than added to.
using (FileStream stream = File.Create(file))
{
    model.Serialize(stream, save);
}
Console.WriteLine("saved {0}: {1} bytes", file, new FileInfo(file).Length);
return 0;

/*
 * Drives SwitchToggle through its click handler and its IsOn setter, counting OnEnabled and
 * OnDisabled calls, and checks the session code constants and their attributes. xUnit builds a new
 * instance for each test, so each one starts with a fresh toggle on its own GameObject, both
 * counters at zero, and both sprites and events set by the constructor.
 */
using System.Linq;
using System.Reflection;
using Jsonifier;
using JsonifierExternal;
using RalroRo.Tools.MySQL;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class SwitchToggleTests
{
    private readonly SwitchToggle toggle = new GameObject().AddComponent<SwitchToggle>();
    private int enabled;
    private int disabled;

    public SwitchToggleTests()
    {
        this.toggle.OnSprite = new Sprite();
        this.toggle.OffSprite = new Sprite();
        this.toggle.OnEnabled = new UnityEvent();
        this.toggle.OnDisabled = new UnityEvent();
        this.toggle.OnEnabled.AddListener(() => this.enabled++);
        this.toggle.OnDisabled.AddListener(() => this.disabled++);
    }

    [Fact]
    public void ClickFlipsTheSwitchSwapsTheSpriteAndFiresOneEvent()
    {
        Image image = this.toggle.GetComponent<Image>();

        // The toggle starts off, so the first click turns it on and fires only OnEnabled.
        this.toggle.OnPointerClick(new PointerEventData());
        Assert.True(this.toggle.IsOn);
        Assert.Same(this.toggle.OnSprite, image.sprite);
        Assert.Equal((1, 0), (this.enabled, this.disabled));

        this.toggle.OnPointerClick(new PointerEventData());
        Assert.False(this.toggle.IsOn);
        Assert.Same(this.toggle.OffSprite, image.sprite);
        Assert.Equal((1, 1), (this.enabled, this.disabled));

        // A listener may add another while the event fires; the new one runs from the next click.
        this.toggle.OnEnabled.AddListener(() => this.toggle.OnEnabled.AddListener(() => this.enabled++));
        // This click runs the counter and the adder; the listener the adder adds does not run yet,
        // so enabled rises by one, to 2.
        this.toggle.OnPointerClick(new PointerEventData());
        Assert.Equal((2, 1), (this.enabled, this.disabled));
    }

    [Fact]
    public void SettingFromCodeUsesTheOwnImageAndFiresNoEvent()
    {
        this.toggle.IsOn = true;

        Image own = this.toggle.GetComponent<Image>();
        Assert.NotNull(own);
        // graphic is the Image on the toggle's own GameObject, the one that receives the sprite.
        Assert.Same(own, this.toggle.graphic);
        Assert.Same(this.toggle.OnSprite, own.sprite);
        // Setting IsOn from code swaps the sprite but fires neither event.
        Assert.Equal((0, 0), (this.enabled, this.disabled));
    }

    [Fact]
    public void SessionCodesAreZeroAndOneAndLeftOutOfJsonAndMySQL()
    {
        Assert.Equal(new[] { 0, 1, 0, 1 }, new[] { SessionTypes.TYPE_START, SessionTypes.TYPE_END, SessionInfoTypes.TYPE_LOG, SessionInfoTypes.TYPE_ERROR });
        FieldInfo[] codes = typeof(SessionTypes).GetFields().Concat(typeof(SessionInfoTypes).GetFields()).ToArray();
        // Four public fields in all, so the loop covers every code the two types expose.
        Assert.Equal(4, codes.Length);
        foreach (FieldInfo code in codes)
        {
            // The JsonIgnoreAttribute here drops its argument, so the flags are read from the
            // recorded constructor arguments; Single also requires exactly one such attribute.
            CustomAttributeData json = code.CustomAttributes.Single(a => a.AttributeType == typeof(JsonIgnoreAttribute));
            Assert.Equal(JsonIgnoreWhen.Serializing | JsonIgnoreWhen.Deserializing, (JsonIgnoreWhen)json.ConstructorArguments[0].Value);
            Assert.True(code.GetCustomAttribute<MySQLFieldAttribute>().Ignore);
        }
    }
}

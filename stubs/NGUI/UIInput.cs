// Stand-in for the UI kit (NGUI): UIInput, a text input field.
using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>
/// Holds the typed value; shows it (or the default text, or stars for a password) on its label. Setting
/// <see cref="value"/> runs <see cref="onChange"/>; <see cref="Submit"/> (Return while selected, or
/// UICamera.Submit) runs <see cref="onSubmit"/>. Typing goes through UICamera.Type.
/// </summary>
public class UIInput : MonoBehaviour
{
    public enum InputType { Standard, AutoCorrect, Password }
    public enum Validation { None, Integer, Float, Alphanumeric, Username, Name, Filename }
    /// <summary>Decides each typed character: the character to add, or 0 to refuse it.</summary>
    public delegate char OnValidate(string text, int charIndex, char addedChar);

    public enum KeyboardType { Default = 0, ASCIICapable = 1, NumbersAndPunctuation = 2, URL = 3, NumberPad = 4, PhonePad = 5, NamePhonePad = 6, EmailAddress = 7 }

    /// <summary>The field whose onChange / onSubmit list is running.</summary>
    public static UIInput current;
    /// <summary>The field that has the focus (typing goes to it).</summary>
    public static UIInput selection;

    UILabel mLabel;

    /// <summary>The kit makes inputs with a label; a placeholder input made without one gets it on first use.</summary>
    public UILabel label { get => mLabel ?? (mLabel = NGUITools.AddPart<UILabel>(gameObject, "Label")); set => mLabel = value; }
    public InputType inputType = InputType.Standard;
    public KeyboardType keyboardType = KeyboardType.Default;
    public Validation validation = Validation.None;
    /// <summary>Most characters the field takes (0: any number).</summary>
    public int characterLimit;

    /// <summary>When set, decides typed characters instead of <see cref="validation"/>.</summary>
    public OnValidate onValidate;

    public List<EventDelegate> onSubmit = new List<EventDelegate>();
    public List<EventDelegate> onChange = new List<EventDelegate>();

    [SerializeField] string mValue = "";
    [SerializeField] string mDefaultText;

    public string value
    {
        get => mValue;
        set
        {
            value = value ?? "";
            if (characterLimit > 0 && value.Length > characterLimit) value = value.Substring(0, characterLimit);
            if (mValue == value) return;
            mValue = value;
            UpdateLabel();
            ExecuteOnChange();
        }
    }

    /// <summary>Text shown while the field is empty (the label's own text when none was set).</summary>
    public string defaultText
    {
        get
        {
            if (mDefaultText == null)
            {
                if (label == null) return "";
                mDefaultText = string.IsNullOrEmpty(mValue) ? label.text : "";
            }
            return mDefaultText;
        }
        set
        {
            mDefaultText = value ?? "";
            UpdateLabel();
        }
    }

    public bool isSelected
    {
        get => selection == this;
        set
        {
            if (value) { if (selection != this) UICamera.selectedObject = gameObject; }
            else if (selection == this) UICamera.selectedObject = null;
        }
    }

    /// <summary>Runs the onSubmit list with <see cref="current"/> set to this field.</summary>
    public void Submit()
    {
        UIInput previous = current;
        current = this;
        try { EventDelegate.Execute(onSubmit); }
        finally { current = previous; }
    }

    /// <summary>Stand-in for the keyboard: the value becomes the text, keeping only the characters the field accepts.</summary>
    internal void TypeText(string text)
    {
        var sb = new StringBuilder();
        foreach (char c in text)
        {
            if (characterLimit > 0 && sb.Length >= characterLimit) break;
            char ch = onValidate != null ? onValidate(sb.ToString(), sb.Length, c) : Validate(sb.ToString(), c);
            if (ch != 0) sb.Append(ch);
        }
        value = sb.ToString();
    }

    /// <summary>The character as the field's validation takes it at the end of the text (0: refused).</summary>
    char Validate(string text, char ch)
    {
        switch (validation)
        {
            case Validation.None: return ch;
            case Validation.Integer:
                if (ch >= '0' && ch <= '9') return ch;
                return ch == '-' && text.Length == 0 ? ch : (char)0;
            case Validation.Float:
                if (ch >= '0' && ch <= '9') return ch;
                if (ch == '-' && text.Length == 0) return ch;
                return ch == '.' && !text.Contains('.') ? ch : (char)0;
            case Validation.Alphanumeric:
                return char.IsLetterOrDigit(ch) && ch < 128 ? ch : (char)0;
            case Validation.Username:
                if (char.IsLetter(ch) && ch < 128) return char.ToLowerInvariant(ch);
                return (ch >= '0' && ch <= '9') || ch == '_' ? ch : (char)0;
            case Validation.Name:
                if (char.IsLetter(ch))
                    return text.Length == 0 || text[text.Length - 1] == ' ' ? char.ToUpperInvariant(ch) : char.ToLowerInvariant(ch);
                if (ch == ' ') return text.Length > 0 && text[text.Length - 1] != ' ' ? ch : (char)0;
                return ch == '\'' && !text.Contains('\'') ? ch : (char)0;
            case Validation.Filename:
                return System.Array.IndexOf(System.IO.Path.GetInvalidFileNameChars(), ch) >= 0 || ch == ':' || ch == '/' || ch == '\\' ? (char)0 : ch;
        }
        return ch;
    }

    void ExecuteOnChange()
    {
        UIInput previous = current;
        current = this;
        try { EventDelegate.Execute(onChange); }
        finally { current = previous; }
    }

    /// <summary>Shows the value on the label: stars for a password, the default text when empty and not focused.</summary>
    protected void UpdateLabel()
    {
        if (label == null) return;
        if (mDefaultText == null) mDefaultText = label.text;
        if (string.IsNullOrEmpty(mValue) && !isSelected) label.text = mDefaultText;
        else label.text = inputType == InputType.Password ? new string('*', mValue.Length) : mValue;
    }

    /// <summary>The focus message UICamera sends.</summary>
    protected virtual void OnSelect(bool isSelected)
    {
        if (isSelected) selection = this;
        else if (selection == this) selection = null;
        UpdateLabel();
    }

    // Instance id of the object the onValidate delegate was set on; a copy made by Instantiate drops it.
    int mOwnerId;

    protected virtual void Awake()
    {
        int id = gameObject.GetInstanceID();
        if (mOwnerId != 0 && mOwnerId != id) onValidate = null; // a copy: delegates are not copied by the engine
        mOwnerId = id;
        if (label == null) label = GetComponentInChildren<UILabel>();
    }

    /// <summary>Return (or keypad Enter) while the field has the focus submits it, as on the device.</summary>
    protected virtual void Update()
    {
        if (selection == this && (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.KeypadEnter))) Submit();
    }

    protected virtual void OnDisable()
    {
        if (selection == this) { selection = null; if (UICamera.selectedObject == gameObject) UICamera.selectedObject = null; }
    }

    public override string ToString() => "UIInput '" + mValue + "'";
}

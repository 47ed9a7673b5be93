/*
 * Recolors a Windows Forms form and its controls with a dark or light palette. ToggleTheme and
 * ApplyCurrentTheme choose fixed colors and pass them to ApplyTheme, which walks the control tree
 * through ApplyToControls. ToggleTheme flips and saves the flag in AppSettings. ApplyCurrentTheme
 * records the chosen mode in a static field that IsDarkTheme returns.
 */
using System.Drawing;
using System.Windows.Forms;
namespace ServerAdminPanel;

public static class Theme
{
    /// <summary>
    /// Starts true, is written only by ApplyCurrentTheme and is read by IsDarkTheme.
    /// </summary>
    private static bool isDarkTheme = true;

    public static void ApplyTheme(Form form, Color backColor, Color foreColor, Color groupBoxBack, Color buttonBack)
    {
        ApplyToControls(form, backColor, foreColor, groupBoxBack, buttonBack);
    }

    /// <summary>
    /// Colors the parent, then each direct child according to its type. Only GroupBox children are
    /// recursed into; other containers get colors on themselves, but their children are not
    /// visited.
    /// </summary>
    private static void ApplyToControls(Control parent, Color backColor, Color foreColor, Color groupBoxBack, Color buttonBack)
    {
        parent.BackColor = backColor;
        parent.ForeColor = foreColor;

        foreach (Control c in parent.Controls)
        {
            if (c is TextBox textBox)
            {
                // Text boxes stay white only when backColor equals Color.White; any other
                // background, such as the dark (30,30,30), gives them (45,45,45).
                textBox.BackColor = backColor == Color.White ? Color.White : Color.FromArgb(45, 45, 45);
                textBox.ForeColor = foreColor;
                textBox.BorderStyle = BorderStyle.FixedSingle;
            }
            else if (c is CheckBox checkBox)
            {
                checkBox.BackColor = backColor;
                checkBox.ForeColor = foreColor;
            }
            else if (c is Button button)
            {
                button.BackColor = buttonBack;
                button.ForeColor = foreColor;
                // FlatAppearance settings such as the gray border take effect only in Flat style.
                button.FlatStyle = FlatStyle.Flat;
                button.FlatAppearance.BorderColor = Color.Gray;
                button.TextAlign = ContentAlignment.MiddleCenter;
                button.UseCompatibleTextRendering = true;
                button.AutoSize = false;
                button.Padding = new Padding(2);

            }
            else if (c is Label label)
            {
                label.BackColor = backColor;
                label.ForeColor = foreColor;
            }
            else if (c is GroupBox groupBox)
            {
                groupBox.BackColor = groupBoxBack;
                groupBox.ForeColor = foreColor;
                // The recursive call first sets the group box's own BackColor to backColor,
                // replacing groupBoxBack, before it colors the children.
                ApplyToControls(groupBox, backColor, foreColor, groupBoxBack, buttonBack);
            }
            else
            {
                c.BackColor = backColor;
                c.ForeColor = foreColor;
            }
        }
    }

    /// <summary>
    /// Flips settings.IsDarkTheme, applies the matching palette, then saves. The static flag
    /// returned by IsDarkTheme is not changed here.
    /// </summary>
    public static void ToggleTheme(Form form, AppSettings settings)
    {
        // Toggle state
        settings.IsDarkTheme = !settings.IsDarkTheme;

        if (settings.IsDarkTheme)
        {
            // Dark theme
            ApplyTheme(form,
                backColor: Color.FromArgb(30, 30, 30),
                foreColor: Color.White,
                groupBoxBack: Color.FromArgb(40, 40, 40),
                buttonBack: Color.FromArgb(70, 70, 70));
        }
        else
        {
            // Light theme
            ApplyTheme(form,
                backColor: Color.White,
                foreColor: Color.Black,
                groupBoxBack: Color.LightGray,
                buttonBack: Color.LightGray
                );
        }

        // Persist the new state
        settings.Save();
    }

    public static bool IsDarkTheme()
    {
        return isDarkTheme;
    }
    public static void ApplyCurrentTheme( Form form, bool dark)
    {
        if (dark)
        {
            ApplyTheme(form,
                backColor: Color.FromArgb(30, 30, 30),
                foreColor: Color.White,
                groupBoxBack: Color.FromArgb(40, 40, 40),
                buttonBack: Color.FromArgb(70, 70, 70));
        }
        else
        {
            // Light buttons here get AliceBlue, while ToggleTheme's light palette uses LightGray.
            ApplyTheme(form,
                backColor: Color.White,
                foreColor: Color.Black,
                groupBoxBack: Color.LightGray,
                buttonBack: Color.AliceBlue );
        }
        // Set after applying, so IsDarkTheme reports the mode last passed to this method.
        isDarkTheme = dark;
    }
}

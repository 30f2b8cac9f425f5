/*
 * Cell rotation commands share a base that can hold a parent rotation command, or leave it null.
 * The zero-angle variant validates its checked state against 0 radians.
 */
namespace Velmelia.Interop.Persona.Commands;

public abstract partial class CellRotationBaseCommand : TextCommand
{
    private CellRotationCommand m_parent;

    public CellRotationBaseCommand(CellRotationCommand parent)
    {
        m_parent = parent;
    }

    /// <summary>
    /// The parameterless form leaves m_parent null.
    /// </summary>
    public CellRotationBaseCommand()
    {
    }
}

public class CellRotation0Command : CellRotationBaseCommand
{
    public CellRotation0Command(CellRotationCommand parent) : base(parent)
    {
    }

    public CellRotation0Command()
    {
    }

    public override string IconName => "cellrotation0";

    protected override bool? ValidateIsChecked() => ValidateIsChecked(0d);
}

/*
 * Half-turn rotation command: its checked state is validated against π radians, which is the
 * radian form of 180 degrees.
 */
namespace Velmelia.Interop.Persona.Commands;

public class CellRotation180Command : CellRotationBaseCommand
{
    public CellRotation180Command(CellRotationCommand parent) : base(parent)
    {
    }

    public CellRotation180Command()
    {
    }

    public override string IconName => "cellrotation180";

    protected override bool? ValidateIsChecked() => ValidateIsChecked(System.Math.PI);
}

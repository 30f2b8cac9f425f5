/*
 * Quarter-turn rotation command: its checked state is validated against π / 2, which is about
 * 1.571 radians, or 90 degrees.
 */
namespace Velmelia.Interop.Persona.Commands;

public class CellRotation90Command : CellRotationBaseCommand
{
    public CellRotation90Command(CellRotationCommand parent) : base(parent)
    {
    }

    public CellRotation90Command()
    {
    }

    public override string IconName => "cellrotation90";

    protected override bool? ValidateIsChecked() => ValidateIsChecked(System.Math.PI / 2);
}

/*
 * Three-quarter-turn rotation command: its checked state is validated against π × 1.5, which is
 * about 4.712 radians, or 270 degrees.
 */
namespace Velmelia.Interop.Persona.Commands;

public class CellRotation270Command : CellRotationBaseCommand
{
    public CellRotation270Command(CellRotationCommand parent) : base(parent)
    {
    }

    public CellRotation270Command()
    {
    }

    public override string IconName => "cellrotation270";

    protected override bool? ValidateIsChecked() => ValidateIsChecked(System.Math.PI * 1.5);
}

namespace ICCLib
{
}

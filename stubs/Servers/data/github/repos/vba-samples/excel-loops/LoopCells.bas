' Sample repository data for the GitHub API stand-in (stubs/Servers).
Option Explicit

Public Sub LoopCells()
    Dim rng As Range
    Dim cell As Range

    Set rng = ActiveSheet.Range("A1:A10")
    For Each cell In rng
        cell.Value = cell.Row
    Next cell
End Sub

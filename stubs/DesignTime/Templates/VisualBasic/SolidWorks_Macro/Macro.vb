' Code file of the IDE stand-in's macro template (stands in for the host's registered template).
Imports System

Partial Class SolidWorksMacro

    Public Sub Main()



    End Sub

End Class

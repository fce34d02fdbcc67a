Imports System

Partial Class SolidWorksMacro

    Public Sub Main()



    End Sub

End Class
